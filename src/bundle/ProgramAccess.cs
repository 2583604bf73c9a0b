/*
 * Fixed-layout record, Unicode and one-byte packed, pairing a 256-character mask buffer with an
 * allow flag; ToString appends '+' or '-'.
 */
using System.Runtime.InteropServices;

namespace vspd.bundle
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
	public struct ProgramAccess
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string mask;

		[MarshalAs(UnmanagedType.Bool)]
		public bool allow;

		public override string ToString()
			=> mask + (allow ? '+' : '-');
	}
}
