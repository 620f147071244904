using System;
using System.Runtime.InteropServices;

namespace UtilityLib
{
	/// <summary>
	/// MARC-8 conversion of the program's import and export. The host stand-in compiles this
	/// file too (its import of MARC-8 records), so it uses no other project type.
	/// </summary>
	public partial class Utility
	{
		/// <summary>
		/// Debian's libyaz (libyaz5) converts between UTF-8 and MARC-8, with all its sets.
		/// </summary>
		private const string YAZ = "libyaz.so.5";

		[DllImport(YAZ)]
		private static extern IntPtr yaz_iconv_open(string sToCode, string sFromCode);
		[DllImport(YAZ)]
		private static extern UIntPtr yaz_iconv(IntPtr pConverter, ref IntPtr pIn, ref UIntPtr nInLeft, ref IntPtr pOut, ref UIntPtr nOutLeft);
		[DllImport(YAZ, EntryPoint = "yaz_iconv")]
		private static extern UIntPtr yaz_iconv_end(IntPtr pConverter, IntPtr pNoIn, IntPtr pNoInLeft, ref IntPtr pOut, ref UIntPtr nOutLeft);
		[DllImport(YAZ)]
		private static extern int yaz_iconv_close(IntPtr pConverter);

		/// <summary>
		/// Converts abIn from one character set to another through libyaz, the output ending in
		/// the default set (MARC-8: basic Latin); a byte it can't convert is left out.
		/// </summary>
		internal static byte[] YazConvert(string sToCode, string sFromCode, byte[] abIn)
		{
			IntPtr pConverter = yaz_iconv_open(sToCode, sFromCode);
			if (pConverter == IntPtr.Zero)
				throw new InvalidOperationException("libyaz can't convert " + sFromCode + " to " + sToCode + ".");
			byte[] abOut = new byte[abIn.Length * 8 + 16];
			GCHandle hIn = GCHandle.Alloc(abIn, GCHandleType.Pinned);
			GCHandle hOut = GCHandle.Alloc(abOut, GCHandleType.Pinned);
			try
			{
				IntPtr pOut = hOut.AddrOfPinnedObject();
				UIntPtr nOutLeft = (UIntPtr)abOut.Length;
				for (int nStart = 0; nStart < abIn.Length; nStart++)
				{
					IntPtr pIn = hIn.AddrOfPinnedObject() + nStart;
					UIntPtr nInLeft = (UIntPtr)(abIn.Length - nStart);
					yaz_iconv(pConverter, ref pIn, ref nInLeft, ref pOut, ref nOutLeft);
					nStart = abIn.Length - (int)nInLeft;
				}
				yaz_iconv_end(pConverter, IntPtr.Zero, IntPtr.Zero, ref pOut, ref nOutLeft);
				byte[] abResult = new byte[abOut.Length - (int)nOutLeft];
				Array.Copy(abOut, abResult, abResult.Length);
				return abResult;
			}
			finally
			{
				hIn.Free();
				hOut.Free();
				yaz_iconv_close(pConverter);
			}
		}
	}
}
