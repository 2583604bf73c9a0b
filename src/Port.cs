using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using vspd.bundle;

namespace vspd
{
    /// <summary>
    /// A port of a bundle, with its settings and, for a virtual port, what the service last
    /// reported of it.
    /// </summary>
    public class Port : ObservableObject
    {
        public Port(BundleType bundleType, bool isOut)
        {
            BundleType = bundleType;
            IsOut = isOut;
        }

        public BundleType BundleType { get; }
        public bool IsOut { get; }

        public string Name { get; set; }
        public PortMode Mode { get; set; }
        public bool IsMain { get; set; }
        public string Settings { get; set; }
        public bool CanWrite { get; set; }
        public bool CanRead { get; set; }
        public SortedDictionary<string, Permission> Permissions { get; set; }
        public List<ProgramAccess> Acl { get; set; } = new List<ProgramAccess>();

        /// <summary>
        /// The service's instance number of the virtual port; -1 until it is known.
        /// </summary>
        public int Id { get; set; } = -1;

        public bool IsOpen { get; private set; }
        public uint BaudRate { get; private set; }
        public uint Tx { get; private set; }
        public uint Rx { get; private set; }
        public string OpenedBy { get; private set; }

        /// <summary>
        /// The applications that a shared port lets in.
        /// </summary>
        public IEnumerable<SharedPortApp> Apps => Permissions?.Select(
            kv => new SharedPortApp { Port = this, Name = kv.Key, Permission = kv.Value });

        /// <summary>
        /// Tells the views that the applications changed, as saving them changes Permissions in
        /// place.
        /// </summary>
        public void OnAppsChanged() => OnPropertyChanged(nameof(Apps));

        /// <summary>
        /// Takes the state of an entry of the service's answer when the entry is this port's;
        /// ptr is the entry's address, which its string and ACL offsets count from.
        /// </summary>
        public void UpdateVirtualPort(IntPtr ptr, QueryRespPair3 p3)
        {
            if ((int)p3.Instance != Id)
                return;

            IsOpen = p3.State.HasFlag(Status.Open);
            BaudRate = p3.BaudRate;
            Tx = p3.Tx;
            Rx = p3.Rx;
            OpenedBy = p3.ApplicationOffset != 0 ? Marshal.PtrToStringUni(ptr + p3.ApplicationOffset) : null;

            var acl = ptr + (int)Marshal.OffsetOf(typeof(QueryRespPair3), nameof(QueryRespPair3.Acl));
            var size = Marshal.SizeOf(typeof(ProgramAccess));
            Acl = Enumerable.Range(0, (int)p3.AclCount)
                .Select(i => Marshal.PtrToStructure<ProgramAccess>(acl + i * size))
                .ToList();
            OnPropertyChanged(null);
        }
    }

    /// <summary>
    /// An application and what a shared port lets it do; Port is null for an application not
    /// yet added.
    /// </summary>
    public class SharedPortApp
    {
        public Port Port { get; set; }
        public string Name { get; set; }
        public Permission Permission { get; set; }
    }
}
