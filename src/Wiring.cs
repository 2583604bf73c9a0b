/*
 * Holds four output line states, one byte each, with no padding.
 */
using System.Runtime.InteropServices;

namespace vspd
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Wiring
    {
        public byte dtr;
        public byte rts;
        public byte out1;
        public byte out2;
    }
}
