/*
 * Maps case-insensitive text names onto members of three ConnexionUISchema choice enums. Each
 * method lowercases its input and then matches it in a switch against the lowercase names of the
 * enum members, so "SA" and "sa" give the same result. The two methods that accept s0 to s9 and sa
 * to sz throw for any other name, using the strInvalidSubfieldCode message with the name's first
 * character removed. The c001 to c009 method instead falls back to c004. The methods share no
 * state and can be called in any order.
 */
namespace CatRecordLib
{
	/// <summary>
	/// Summary description for CatRecordScriptUtil.
	/// </summary>
	public partial class CatRecordScriptUtil
	{
		/// <summary>
		/// The constructor does no work; the conversion methods below are static and need no
		/// instance.
		/// </summary>
		public CatRecordScriptUtil()
		{
		}

		/// <summary>
		/// Returns the ItemsChoiceType1 member whose name matches sName, ignoring case: for example
		/// "S7" lowercases to "s7" and returns ItemsChoiceType1.s7. Each case returns directly, so
		/// the only way out without a result is the exception in the default branch.
		/// </summary>
		internal static ConnexionUISchema.ItemsChoiceType1 NameToItemsChoiceType1(string sName)
		{
			// Lowercasing before the switch is what makes the match case-insensitive, since every
			// case label is written in lowercase.
			sName = sName.ToLower();
			switch(sName)
			{
				case "s0":{return ConnexionUISchema.ItemsChoiceType1.s0;}
				case "s1":{return ConnexionUISchema.ItemsChoiceType1.s1;}
				case "s2":{return ConnexionUISchema.ItemsChoiceType1.s2;}
				case "s3":{return ConnexionUISchema.ItemsChoiceType1.s3;}
				case "s4":{return ConnexionUISchema.ItemsChoiceType1.s4;}
				case "s5":{return ConnexionUISchema.ItemsChoiceType1.s5;}
				case "s6":{return ConnexionUISchema.ItemsChoiceType1.s6;}
				case "s7":{return ConnexionUISchema.ItemsChoiceType1.s7;}
				case "s8":{return ConnexionUISchema.ItemsChoiceType1.s8;}
				case "s9":{return ConnexionUISchema.ItemsChoiceType1.s9;}
				case "sa":{return ConnexionUISchema.ItemsChoiceType1.sa;}
				case "sb":{return ConnexionUISchema.ItemsChoiceType1.sb;}
				case "sc":{return ConnexionUISchema.ItemsChoiceType1.sc;}
				case "sd":{return ConnexionUISchema.ItemsChoiceType1.sd;}
				case "se":{return ConnexionUISchema.ItemsChoiceType1.se;}
				case "sf":{return ConnexionUISchema.ItemsChoiceType1.sf;}
				case "sg":{return ConnexionUISchema.ItemsChoiceType1.sg;}
				case "sh":{return ConnexionUISchema.ItemsChoiceType1.sh;}
				case "si":{return ConnexionUISchema.ItemsChoiceType1.si;}
				case "sj":{return ConnexionUISchema.ItemsChoiceType1.sj;}
				case "sk":{return ConnexionUISchema.ItemsChoiceType1.sk;}
				case "sl":{return ConnexionUISchema.ItemsChoiceType1.sl;}
				case "sm":{return ConnexionUISchema.ItemsChoiceType1.sm;}
				case "sn":{return ConnexionUISchema.ItemsChoiceType1.sn;}
				case "so":{return ConnexionUISchema.ItemsChoiceType1.so;}
				case "sp":{return ConnexionUISchema.ItemsChoiceType1.sp;}
				case "sq":{return ConnexionUISchema.ItemsChoiceType1.sq;}
				case "sr":{return ConnexionUISchema.ItemsChoiceType1.sr;}
				case "ss":{return ConnexionUISchema.ItemsChoiceType1.ss;}
				case "st":{return ConnexionUISchema.ItemsChoiceType1.st;}
				case "su":{return ConnexionUISchema.ItemsChoiceType1.su;}
				case "sv":{return ConnexionUISchema.ItemsChoiceType1.sv;}
				case "sw":{return ConnexionUISchema.ItemsChoiceType1.sw;}
				case "sx":{return ConnexionUISchema.ItemsChoiceType1.sx;}
				case "sy":{return ConnexionUISchema.ItemsChoiceType1.sy;}
				case "sz":{return ConnexionUISchema.ItemsChoiceType1.sz;}
				default:
				{
					// The message text comes from the message resources, and string.Format puts
					// the name into its first placeholder if it has one.
					string strMessage = Resources.LoadString(Resources.Type.eMessage, "strInvalidSubfieldCode");
					// The first character is dropped before the name is reported, so an input of
					// "s!" is reported as "!" and "xyz" as "yz"; an empty name stays empty.
					if((sName != null) && (sName.Length > 0))
						sName = sName.Substring(1);
					// The exception is a plain System.Exception, so callers cannot catch this
					// failure by a more specific exception type.
					throw new System.Exception(string.Format(strMessage, sName));
				}
			}
		}
		
		/// <summary>
		/// Gives the same mapping as NameToItemsChoiceType1 but onto ItemsChoiceType. Here each
		/// case assigns to type and breaks, and the single return after the switch hands back the
		/// result.
		/// </summary>
		internal static ConnexionUISchema.ItemsChoiceType NameToItemsChoiceType(string sName)
		{
			ConnexionUISchema.ItemsChoiceType type = ConnexionUISchema.ItemsChoiceType.s3;
			sName = sName.ToLower();
			switch(sName)
			{
				case "s0":{type = ConnexionUISchema.ItemsChoiceType.s0; break;}
				case "s1":{type = ConnexionUISchema.ItemsChoiceType.s1; break;}
				case "s2":{type = ConnexionUISchema.ItemsChoiceType.s2; break;}
				case "s3":{type = ConnexionUISchema.ItemsChoiceType.s3; break;}
				case "s4":{type = ConnexionUISchema.ItemsChoiceType.s4; break;}
				case "s5":{type = ConnexionUISchema.ItemsChoiceType.s5; break;}
				case "s6":{type = ConnexionUISchema.ItemsChoiceType.s6; break;}
				case "s7":{type = ConnexionUISchema.ItemsChoiceType.s7; break;}
				case "s8":{type = ConnexionUISchema.ItemsChoiceType.s8; break;}
				case "s9":{type = ConnexionUISchema.ItemsChoiceType.s9; break;}
				case "sa":{type = ConnexionUISchema.ItemsChoiceType.sa; break;}
				case "sb":{type = ConnexionUISchema.ItemsChoiceType.sb; break;}
				case "sc":{type = ConnexionUISchema.ItemsChoiceType.sc; break;}
				case "sd":{type = ConnexionUISchema.ItemsChoiceType.sd; break;}
				case "se":{type = ConnexionUISchema.ItemsChoiceType.se; break;}
				case "sf":{type = ConnexionUISchema.ItemsChoiceType.sf; break;}
				case "sg":{type = ConnexionUISchema.ItemsChoiceType.sg; break;}
				case "sh":{type = ConnexionUISchema.ItemsChoiceType.sh; break;}
				case "si":{type = ConnexionUISchema.ItemsChoiceType.si; break;}
				case "sj":{type = ConnexionUISchema.ItemsChoiceType.sj; break;}
				case "sk":{type = ConnexionUISchema.ItemsChoiceType.sk; break;}
				case "sl":{type = ConnexionUISchema.ItemsChoiceType.sl; break;}
				case "sm":{type = ConnexionUISchema.ItemsChoiceType.sm; break;}
				case "sn":{type = ConnexionUISchema.ItemsChoiceType.sn; break;}
				case "so":{type = ConnexionUISchema.ItemsChoiceType.so; break;}
				case "sp":{type = ConnexionUISchema.ItemsChoiceType.sp; break;}
				case "sq":{type = ConnexionUISchema.ItemsChoiceType.sq; break;}
				case "sr":{type = ConnexionUISchema.ItemsChoiceType.sr; break;}
				case "ss":{type = ConnexionUISchema.ItemsChoiceType.ss; break;}
				case "st":{type = ConnexionUISchema.ItemsChoiceType.st; break;}
				case "su":{type = ConnexionUISchema.ItemsChoiceType.su; break;}
				case "sv":{type = ConnexionUISchema.ItemsChoiceType.sv; break;}
				case "sw":{type = ConnexionUISchema.ItemsChoiceType.sw; break;}
				case "sx":{type = ConnexionUISchema.ItemsChoiceType.sx; break;}
				case "sy":{type = ConnexionUISchema.ItemsChoiceType.sy; break;}
				case "sz":{type = ConnexionUISchema.ItemsChoiceType.sz; break;}
				default:
				{
					/// An unknown name is passed in.
					string strMessage = Resources.LoadString(Resources.Type.eMessage, "strInvalidSubfieldCode");
					// As in NameToItemsChoiceType1, the first character is stripped before
					// reporting, so "SA1" (lowercased to "sa1") is reported as "a1".
					if((sName != null) && (sName.Length > 0))
						sName = sName.Substring(1);
					throw new System.Exception(string.Format(strMessage, sName));
				}
			}
			// Reached only after one of the 36 named cases (s0 to s9 and sa to sz) has set type,
			// because the default branch always throws.
			return type;
		}
		
		/// <summary>
		/// Converts from an xml attribute value to a <see cref="ConnexionUISchema.ItemsChoiceType2"/> UI record type.
		/// </summary>
		/// <param name="sName">String name of the type.  Names are not case-sensitive.</param>
		/// <returns><see cref="ConnexionUISchema.ItemsChoiceType2"/></returns>
		internal static ConnexionUISchema.ItemsChoiceType2 NameToItemsChoiceType2(string sName)
		{
			// Unlike the two methods above, this one has no default branch, so any name outside
			// c001 to c009 silently yields this starting value. For example "C010" lowercases to
			// "c010", matches no case and returns c004.
			ConnexionUISchema.ItemsChoiceType2 type = ConnexionUISchema.ItemsChoiceType2.c004;
			sName = sName.ToLower();
			// Matching is case-insensitive because of the lowercasing just before it, so "C003"
			// returns c003.
			switch(sName)
			{
				case "c001":{type = ConnexionUISchema.ItemsChoiceType2.c001; break;}
				case "c002":{type = ConnexionUISchema.ItemsChoiceType2.c002; break;}
				case "c003":{type = ConnexionUISchema.ItemsChoiceType2.c003; break;}
				case "c004":{type = ConnexionUISchema.ItemsChoiceType2.c004; break;}
				case "c005":{type = ConnexionUISchema.ItemsChoiceType2.c005; break;}
				case "c006":{type = ConnexionUISchema.ItemsChoiceType2.c006; break;}
				case "c007":{type = ConnexionUISchema.ItemsChoiceType2.c007; break;}
				case "c008":{type = ConnexionUISchema.ItemsChoiceType2.c008; break;}
				case "c009":{type = ConnexionUISchema.ItemsChoiceType2.c009; break;}
			}
			// No exception is raised here for an unknown name, so callers cannot tell a real c004
			// from an unmatched name by the return value alone.
			return type;
		}
	}
}
