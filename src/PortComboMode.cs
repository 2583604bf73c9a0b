/*
 * Bit flags selecting port kinds; Real|Virtual gives 3, None zero.
 */
using System;

namespace vspd
{
    [Flags]
    public enum PortComboMode
    {
        None = 0, 
        Real = 1,
        Virtual = 2,
        Shared = 4
    }
}
