using System;
using System.Runtime.InteropServices;

namespace vspd
{
    /// <summary>
    /// Pack = 1 with four 4-byte fields gives 16 bytes. The field order and types must match the
    /// native layout this is marshalled to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HandFlow
    {
        public ControlHandShake ControlHandShake;
        public FlowReplace FlowReplace;
        public int XonLimit;
        public int XoffLimit;
    }

    /// <summary>
    /// ERROR_ABORT uses bit 31, so the underlying type must stay uint.
    /// </summary>
    [Flags]
    public enum ControlHandShake : uint
    {
        /// <summary>
        /// DTR is turned off and on when port opened and closed.
        /// If omitted but DSR_HANDSHAKE and/or CTS_HANDSHAKE is included then DTR = keep on when port open.
        /// If omitted then DTR when port opened = DTR_CONTROL state.
        /// </summary>
        DTR_CONTROL = 0x1,
        /// <summary>
        /// Enables setting DTR output
        /// </summary>
        DTR_HANDSHAKE = 0x2,
        /// <summary>
        /// Enables checking that CTS is high
        /// </summary>
        CTS_HANDSHAKE = 0x8,
        /// <summary>
        /// Enables checking whether DCD is high, if set then tx aborts when DCD low
        /// </summary>
        DCD_HANDSHAKE = 0x20,
        /// <summary>
        /// Enables checking that DSR is high
        /// </summary>
        DSR_HANDSHAKE = 0x10,
        /// <summary>
        /// Enables sentitvity to DSR state.  When set all rx characters are discarded when DSR low.
        /// </summary>
        DSR_SENSITIVITY = 0x40,
        /// <summary>
        /// IOCTL COMM_SETHANDFLOW.  Enables error marking on framing, parity, carrier, and overrun errors.
        /// </summary>
        ERROR_ABORT = 0x80000000,

        /// <summary>
        /// HW = 0x2 | 0x8 | 0x10 = 0x1A. SW is DTR_CONTROL alone, 0x1.
        /// </summary>
        HW = DTR_HANDSHAKE | CTS_HANDSHAKE | DSR_HANDSHAKE,
        SW = DTR_CONTROL
    }

    /// <summary>
    /// HW has the same value as RTS_HANDSHAKE (0x80), so ToString and flag tests cannot tell them
    /// apart. SW = 0x1 | 0x2 | 0x40 = 0x43.
    /// </summary>
    [Flags]
    public enum FlowReplace : uint
    {
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa363202(v=vs.85).aspx
        /// Enables XON/XOFF transmit flow control. 
        /// </summary>
        AUTO_TRANSMIT = 0x00000001,
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa363202(v=vs.85).aspx
        /// Enables XON/XOFF receive flow control.
        /// </summary>
        AUTO_RECEIVE = 0x00000002,
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa363202(v=vs.85).aspx
        /// Enables error character replacement for characters with a parity error.
        /// The error character is specified by the ErrorChar member. 
        /// </summary>
        ERROR_CHAR = 0x00000004,
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa363202(v=vs.85).aspx
        /// Enables the discarding (stripping) of null characters after parity checking is
        /// performed. 
        /// </summary>
        NULL_STRIPPING = 0x00000008,
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa363202(v=vs.85).aspx
        /// Enables replacement of the next character with break character at receive.
        /// The break character is indicated by the BreakChar member if this flag is set.
        /// </summary>
        BREAK_CHAR = 0x00000010,
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa363202(v=vs.85).aspx
        /// Disables the RTS signal line control. Use EscapeCommFunction to control the RTS signal.
        /// </summary>
        RTS_CONTROL = 0x00000040,
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa363202(v=vs.85).aspx
        /// Specifies RTS handshaking. 
        /// </summary>
        RTS_HANDSHAKE = 0x00000080,

        /// <summary>
        /// Enable CTS Out-Bound
        /// </summary>
        HW = RTS_HANDSHAKE,

        /// <summary>
        /// Enable AUTO_RECEIVE & AUTO_TRANSMIT & RTS_CONTROL
        /// </summary>
        SW = AUTO_TRANSMIT | AUTO_RECEIVE | RTS_CONTROL
    }
}
