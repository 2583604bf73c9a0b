// Stand-in for the driver's control library and the driver service behind it, which can't run
// here. It keeps the service's state in memory: the bundles and their ports, the virtual ports it
// creates for VSPD, virtual and switcher ports (instance number, open state, byte counters, ACL),
// each bundle's break state, the shared ports' permissions and the service options. It answers
// from that state and refuses what the service would: an unknown bundle or port, a name already
// taken. It does not write the registry that the real service writes. The licence it answers is an
// unpaid demo, and it refuses every registration code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using vspd.bundle;

namespace vspd
{
    public static class CDLL
    {
        public class VirtualPort
        {
            public uint Id;
            public string Name;
            public string UserSession;
        }

        // What an application opening the port would change: here only an imported state sets it.
#pragma warning disable CS0649
        private class PortState
        {
            public string Name;
            public PortMode Mode;
            public string Settings;
            public bool CanWrite;
            public bool CanRead;
            public uint Id;
            public bool Open;
            public uint Tx;
            public uint Rx;
            public uint BaudRate;
            public string Application;
            public List<ProgramAccess> Acl = new List<ProgramAccess>();
        }
#pragma warning restore CS0649

        private class BundleState
        {
            public string Id;
            public BundleType Type;
            public string Name;
            public bool StrictBaudrate;
            public string User;
            public SignalLine Dtr;
            public SignalLine Rts;
            public bool Break;
            public string InMain;
            public string OutMain;
            public List<PortState> In = new List<PortState>();
            public List<PortState> Out = new List<PortState>();

            public List<PortState> Side(Direction dir) => dir == Direction.In ? In : Out;
        }

        private class State
        {
            public List<BundleState> Bundles = new List<BundleState>();
            public Dictionary<string, SortedDictionary<string, int>> SharedPorts = new Dictionary<string, SortedDictionary<string, int>>();
            public uint NextInstance = 1;
            public bool RetryOpen;
            public bool IgnoreErrors;
            public bool SupportPrinters;
            public bool MainPortOnly;
            public bool StrictBaudrate;
        }

        private static State state = new State();

        private static readonly PortMode[] VirtualModes = { PortMode.VSPD, PortMode.Virtual, PortMode.Switcher };

        public static bool IsRunningOnArm64() => RuntimeInformation.OSArchitecture == Architecture.Arm64;

        public static bool Connect() => true;

        public static License GetLicense() => new License { demo = true, canUse = true, type = "Demo" };

        public static ActivationResult Activate(string code) => ActivationResult.Refused;

        private static BundleState FindBundle(string id) => state.Bundles.FirstOrDefault(b => b.Id == id);

        private static PortState FindPort(string id, Direction dir, string name)
            => FindBundle(id)?.Side(dir).FirstOrDefault(p => p.Name == name);

        /// <summary>
        /// A virtual port gets an instance number; a port of another mode has none (0).
        /// </summary>
        private static void SetMode(PortState port, PortMode mode)
        {
            port.Mode = mode;
            if (!VirtualModes.Contains(mode))
                port.Id = 0;
            else if (port.Id == 0)
                port.Id = state.NextInstance++;
        }

        /// <summary>
        /// The VSPD and virtual ports; a switcher port is not among them.
        /// </summary>
        public static VirtualPort[] ListVirtualPorts()
            => state.Bundles.SelectMany(b => b.In.Concat(b.Out).Where(p => p.Mode == PortMode.VSPD || p.Mode == PortMode.Virtual)
                    .Select(p => new VirtualPort { Id = p.Id, Name = p.Name, UserSession = b.User }))
                .ToArray();

        public static bool SaveBundle(string id, BundleType type, string name, bool strictBaudrate, string user, SignalLine dtr, SignalLine rts)
        {
            var bundle = FindBundle(id);
            if (bundle == null)
                state.Bundles.Add(bundle = new BundleState { Id = id, Type = type });
            bundle.Name = name;
            bundle.StrictBaudrate = strictBaudrate;
            bundle.User = user;
            bundle.Dtr = dtr;
            bundle.Rts = rts;
            return true;
        }

        /// <summary>
        /// Its shared ports' permissions go with it.
        /// </summary>
        public static bool DeleteBundle(string id)
        {
            var bundle = FindBundle(id);
            if (bundle == null)
                return false;
            foreach (var port in bundle.In.Concat(bundle.Out).Where(p => p.Mode == PortMode.Shared))
                state.SharedPorts.Remove(port.Name);
            return state.Bundles.Remove(bundle);
        }

        /// <summary>
        /// A name is taken when it stands on the same side of the bundle or in another bundle.
        /// </summary>
        public static bool AddPort(string id, Direction dir, string name, PortMode mode)
        {
            var bundle = FindBundle(id);
            if (bundle == null || string.IsNullOrEmpty(name))
                return false;
            if (bundle.Side(dir).Concat(state.Bundles.Where(b => b != bundle).SelectMany(b => b.In.Concat(b.Out)))
                    .Any(p => p.Name == name))
                return false;
            var port = new PortState { Name = name };
            SetMode(port, mode);
            bundle.Side(dir).Add(port);
            return true;
        }

        /// <summary>
        /// A shared port's permissions go with it.
        /// </summary>
        public static bool DeletePort(string id, Direction dir, string name)
        {
            var port = FindPort(id, dir, name);
            if (port == null)
                return false;
            if (port.Mode == PortMode.Shared)
                state.SharedPorts.Remove(name);
            return FindBundle(id).Side(dir).Remove(port);
        }

        public static bool ConfigurePort(string id, Direction dir, string name, PortMode mode, string settings, bool canWrite, bool canRead)
        {
            var port = FindPort(id, dir, name);
            if (port == null)
                return false;
            SetMode(port, mode);
            port.Settings = settings;
            port.CanWrite = canWrite;
            port.CanRead = canRead;
            return true;
        }

        public static bool SetPortAcl(string id, Direction dir, string name, ProgramAccess[] acl)
        {
            var port = FindPort(id, dir, name);
            if (port == null || port.Id == 0)
                return false;
            port.Acl = acl.ToList();
            return true;
        }

        public static bool SetMainPort(string id, Direction dir, string name)
        {
            var bundle = FindBundle(id);
            if (FindPort(id, dir, name) == null)
                return false;
            if (dir == Direction.In)
                bundle.InMain = name;
            else
                bundle.OutMain = name;
            return true;
        }

        /// <summary>
        /// Permission.Delete removes the application from the shared port.
        /// </summary>
        public static bool SetSharePermission(string id, Direction dir, string name, string app, int perm)
        {
            var port = FindPort(id, dir, name);
            if (port == null || port.Mode != PortMode.Shared || string.IsNullOrEmpty(app))
                return false;
            if (!state.SharedPorts.TryGetValue(name, out var apps))
                state.SharedPorts[name] = apps = new SortedDictionary<string, int>();
            if (perm == (int)Permission.Delete)
                apps.Remove(app);
            else
                apps[app] = perm;
            return true;
        }

        public static bool SetBreak(string com, string user, bool on)
        {
            var bundle = FindPair(com, user);
            if (bundle == null)
                return false;
            bundle.Break = on;
            return true;
        }

        public static void UpdateSettings(bool retryOpen, bool ignoreErrors, bool supportPrinters, bool mainPortOnly, bool strictBaudrate)
        {
            state.RetryOpen = retryOpen;
            state.IgnoreErrors = ignoreErrors;
            state.SupportPrinters = supportPrinters;
            state.MainPortOnly = mainPortOnly;
            state.StrictBaudrate = strictBaudrate;
        }

        public static string Export() => JsonConvert.SerializeObject(state, Formatting.Indented);

        public static bool Import(string json)
        {
            try
            {
                var imported = JsonConvert.DeserializeObject<State>(json);
                if (imported?.Bundles == null || imported.SharedPorts == null)
                    return false;
                state = imported;
                return true;
            }
            catch (JsonException)
            {
                return false;
            }
        }

        /// <summary>
        /// A null or empty user both mean no user session.
        /// </summary>
        private static BundleState FindPair(string com, string user)
            => state.Bundles.FirstOrDefault(b => (b.User ?? "") == (user ?? "")
                && b.In.Concat(b.Out).Any(p => p.Mode == PortMode.VSPD && p.Name == com));

        private static readonly int EntrySize = Marshal.SizeOf(typeof(QueryRespPair3));
        private static readonly int AclOffset = (int)Marshal.OffsetOf(typeof(QueryRespPair3), nameof(QueryRespPair3.Acl));
        private static readonly int AclSize = Marshal.SizeOf(typeof(ProgramAccess));

        /// <summary>
        /// The answer holds an entry for each VSPD port of the bundle that has com: the fixed part,
        /// the rest of its ACL right after the first ACL entry, then its strings, each entry
        /// aligned to 8 bytes. The caller frees it with FreeBuffer.
        /// </summary>
        public static IntPtr QueryPair(string com, string user)
        {
            var bundle = FindPair(com, user);
            if (bundle == null)
                return IntPtr.Zero;
            var ports = bundle.In.Concat(bundle.Out).Where(p => p.Mode == PortMode.VSPD).ToList();
            var sizes = ports.Select(p => EntryLength(bundle, p)).ToList();
            var buffer = Marshal.AllocHGlobal(sizes.Sum());
            var entry = buffer;
            for (var i = 0; i < ports.Count; i++)
            {
                // A loopback's one port is connected to itself.
                var other = ports.Count > 1 ? ports[1 - i] : ports[i];
                WriteEntry(entry, bundle, ports[i], other, i + 1 < ports.Count ? sizes[i] : 0);
                entry += sizes[i];
            }
            return buffer;
        }

        public static void FreeBuffer(IntPtr buffer) => Marshal.FreeHGlobal(buffer);

        private static int HeaderLength(PortState port) => Math.Max(EntrySize, AclOffset + port.Acl.Count * AclSize);

        private static int StringLength(string s) => s == null ? 0 : 2 * (s.Length + 1);

        private static int EntryLength(BundleState bundle, PortState port)
        {
            var length = HeaderLength(port) + StringLength(port.Name) + StringLength(port.Application) + StringLength(bundle.User);
            return (length + 7) / 8 * 8;
        }

        private static void WriteEntry(IntPtr entry, BundleState bundle, PortState port, PortState other, int next)
        {
            var offset = HeaderLength(port);
            int Put(string s)
            {
                if (s == null)
                    return 0;
                var at = offset;
                Marshal.Copy((s + "\0").ToCharArray(), 0, entry + at, s.Length + 1);
                offset += StringLength(s);
                return at;
            }

            var p3 = new QueryRespPair3
            {
                NextOffset = next,
                NameOffset = Put(port.Name),
                Instance = port.Id,
                ConnectedInstance = other.Id,
                ApplicationOffset = Put(port.Application),
                Tx = port.Tx,
                Rx = port.Rx,
                BaudRate = port.BaudRate,
                Wiring = new Wiring { dtr = (byte)bundle.Dtr, rts = (byte)bundle.Rts },
                State = (port.Open ? Status.Open : Status.None)
                    | (bundle.StrictBaudrate ? Status.StrictBaudrate : Status.None)
                    | (bundle.Break ? Status.Break : Status.None),
                UserSessionOffset = Put(bundle.User),
                AclCount = (uint)port.Acl.Count,
                Acl = port.Acl.FirstOrDefault(),
            };
            Marshal.StructureToPtr(p3, entry, false);
            for (var i = 1; i < port.Acl.Count; i++)
                Marshal.StructureToPtr(port.Acl[i], entry + AclOffset + i * AclSize, false);
        }
    }
}
