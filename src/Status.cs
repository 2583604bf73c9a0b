/*
 * Bit flags for port state; Open|Break gives 5, None zero.
 */
using System;

namespace vspd
{
    [Flags]
    public enum Status : uint
    {
        None = 0,
        Open = 1,
        StrictBaudrate = 2,
        Break = 4
    }
}
