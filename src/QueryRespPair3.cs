/*
 * Lays out a native record in sequential order with default packing and Unicode marshalling. It
 * embeds the one-byte-packed LineControl, Wiring and HandFlow structs, along with counters, rates
 * and a Status flag set. AclCount is followed by one inline ProgramAccess entry.
 */
using System.Runtime.InteropServices;
using vspd.bundle;

namespace vspd
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct QueryRespPair3
    {
        public int NextOffset;
        public int NameOffset;
        public uint Instance;
        public uint ConnectedInstance;
        public int ApplicationOffset;
        public ulong OwnerPid;
        public uint Tx;
        public uint Rx;
        public uint BaudRate;
        public LineControl LineControl;
        public Wiring Wiring;
        public HandFlow HandFlow;
        public Status State;
        public int CreatorOffset;
        public int UserSessionOffset;
        public uint AclCount;
        public ProgramAccess Acl;
    }
}
