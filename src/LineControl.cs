/*
 * Stores stop bits, parity and word length as three unpadded bytes.
 */
using System.Runtime.InteropServices;

namespace vspd
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LineControl
    {
        public byte StopBits;
        public byte Parity;
        public byte WordLength;
    }
}
