/*
 * Checks that the script-side field-name validators and name-to-choice mappers of
 * CatRecordScriptUtil agree with each other and with the schema's choice enums. A valid name is v
 * followed by a three-digit tag. The tests feed every tag from v000 to v999, plus malformed forms,
 * to the validators. They then check that each accepted name maps to the enum value of the same
 * name.
 */
using System.Collections.Generic;
using CatRecordLib;
using ConnexionUISchema;
using Xunit;

namespace Connex.Tests
{
	public class CatRecordScriptUtilTests
	{
		static IEnumerable<string> TagNames()
		{
			for (int n = 0; n < 1000; n++)
				yield return "v" + n.ToString("000");
			// These names break the form on purpose: a capital V, a leading space, two or four
			// digits, and the empty and null names.
			foreach (string s in new[] { "v1100", "v1400", "v2001", "v4000", "V010", " v010", "v10", "v0010", "", null })
				yield return s;
		}

		[Fact]
		public void AuthValidatorsAcceptTheSameNames()
		{
			// The two authority validators must give the same answer for every name. The message
			// names the failing input, with null spelled out.
			foreach (string sName in TagNames())
				Assert.True(CatRecordScriptUtil.IsValidAuthVarField(sName) == CatRecordScriptUtil.IsValidAuthCDVarField(sName), sName ?? "null");
		}

		[Fact]
		public void ValidatorsRejectControlFieldsAndMalformedNames()
		{
			// Control fields 001, 003 and 008 are refused along with malformed names. An ordinary
			// data tag passes: v245 for the two bibliographic validators and v100 for the
			// authority one.
			foreach (string sName in new[] { "v001", "v003", "v008", "V245", " v245", "245", "", null })
			{
				Assert.False(CatRecordScriptUtil.IsValidWorldCatVarField(sName), sName ?? "null");
				Assert.False(CatRecordScriptUtil.IsValidBibCDVarField(sName), sName ?? "null");
				Assert.False(CatRecordScriptUtil.IsValidAuthCDVarField(sName), sName ?? "null");
			}
			Assert.True(CatRecordScriptUtil.IsValidWorldCatVarField("v245"));
			Assert.True(CatRecordScriptUtil.IsValidBibCDVarField("v245"));
			Assert.True(CatRecordScriptUtil.IsValidAuthCDVarField("v100"));
		}

		[Fact]
		public void EveryValidTagMapsToItsOwnSchemaChoice()
		{
			foreach (string sName in TagNames())
			{
				// Null is skipped so the mappers and ToLower never see it; the empty string still
				// runs through the validators.
				if (sName == null)
					continue;
				if (CatRecordScriptUtil.IsValidBibCDVarField(sName))
					Assert.Equal(sName, CatRecordScriptUtil.NameToItems1ChoiceType2(sName).ToString());
				if (CatRecordScriptUtil.IsValidWorldCatVarField(sName))
					Assert.Equal(sName, CatRecordScriptUtil.NameToItems1ChoiceType(sName).ToString());
				// Only names a validator accepts are mapped, and the authority mapper's choice is
				// compared ignoring case.
				if (CatRecordScriptUtil.IsValidAuthCDVarField(sName))
					Assert.Equal(sName.ToLower(), CatRecordScriptUtil.NameToItems1ChoiceType5(sName).ToString().ToLower());
			}
		}

		[Fact]
		public void UnknownTagFallsBackToTheMappersDefault()
		{
			// A name the mapper has no choice for, such as the control field v001, gives v429. A
			// capital V still maps to v245, so the mapper takes a case that the validators refuse.
			Assert.Equal(Items1ChoiceType2.v429, CatRecordScriptUtil.NameToItems1ChoiceType2("v001"));
			Assert.Equal(Items1ChoiceType2.v245, CatRecordScriptUtil.NameToItems1ChoiceType2("V245"));
		}
	}
}
