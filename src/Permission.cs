/*
 * Bit flags for access rights; for example, Read|Write equals 3.
 */
using System;

namespace vspd
{
    [Flags]
    public enum Permission
    {
        None = 0x0,
        Read = 0x1,
        Write = 0x2,
        Control = 0x4,
        Delete = 0x8
    }
}
