using System;

namespace vspd
{
    /// <summary>
    /// RI, DCD or CD, DSR, CTS
    /// </summary>
    [Flags]
    public enum SignalLine : byte
    {
        /// <summary>
        /// Only bits 4 to 7 are used: CTS 0x10, DSR 0x20, RI 0x40, DCD 0x80. RI has a lower bit
        /// than DCD.
        /// </summary>
        None = 0,

        CTS = 1 << 4,
        DSR = 1 << 5,
        DCD = 1 << 7,
        RI = 1 << 6
    }
}
