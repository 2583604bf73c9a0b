using System;

namespace vspd.bundle
{
    /// <summary>
    /// RI, DCD or CD, DSR, CTS
    /// </summary>
    [Flags]
    public enum SignalLine : byte
    {
        /// <summary>
        /// This has the same bits as vspd.SignalLine (CTS 0x10, DSR 0x20, RI 0x40, DCD 0x80). Keep
        /// the two in step when casting between them.
        /// </summary>
        None = 0,

        CTS = 1 << 4,
        DSR = 1 << 5,
        DCD = 1 << 7,
        RI = 1 << 6
    }
}
