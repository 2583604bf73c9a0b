using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using vspd.bundle;
using vspd.wiring;

namespace vspd
{
    public enum ActivationResult
    {
        Done,
        Refused,
        Offline
    }

    /// <summary>
    /// The program's connection to the driver service: every call asks the service, through its
    /// control library, and returns its answer.
    /// </summary>
    public class Control : ObservableObject
    {
        public static Control Instance { get; } = new Control();

        private bool isConnected;
        private bool isPro;

        private Control()
        {
            IsConnected = CDLL.Connect();
        }

        public bool IsConnected
        {
            get => isConnected;
            private set => SetField(ref isConnected, value, nameof(IsConnected));
        }

        public bool IsPro
        {
            get => isPro;
            private set => SetField(ref isPro, value, nameof(IsPro));
        }

        public License GetLicense() => CDLL.GetLicense();

        public void UpdateLicense()
        {
            var license = GetLicense();
            IsPro = license.pro && license.canUse;
        }

        /// <summary>
        /// Sends a registration code to the licence server, then reads the licence again.
        /// </summary>
        public ActivationResult Activate(string code)
        {
            var result = CDLL.Activate(code);
            UpdateLicense();
            return result;
        }

        public IEnumerable<CDLL.VirtualPort> ListVirtualPorts() => CDLL.ListVirtualPorts();

        /// <summary>
        /// Calls back once for each port entry of the service's answer, with the entry's address;
        /// the entries are chained by NextOffset, which is 0 on the last one.
        /// </summary>
        public void QueryPair(string port, string user, Action<IntPtr, QueryRespPair3> onPort)
        {
            var buffer = CDLL.QueryPair(port, user);
            if (buffer == IntPtr.Zero)
                return;
            try
            {
                var entry = buffer;
                while (true)
                {
                    var p3 = Marshal.PtrToStructure<QueryRespPair3>(entry);
                    onPort(entry, p3);
                    if (p3.NextOffset == 0)
                        break;
                    entry += p3.NextOffset;
                }
            }
            finally
            {
                CDLL.FreeBuffer(buffer);
            }
        }

        public bool SetBreak(string com, string user, bool on) => CDLL.SetBreak(com, user, on);

        /// <summary>
        /// Creates the bundle in the service, or saves its own values when the service has it.
        /// </summary>
        public bool SaveBundle(Bundle bundle)
        {
            var pair = bundle as PairBase;
            return CDLL.SaveBundle(bundle.Id, bundle.Type, bundle.Name, bundle.StrictBaudrate, bundle.User,
                pair?.DTR ?? SignalLine.None, pair?.RTS ?? SignalLine.None);
        }

        public bool DeleteBundle(string id) => CDLL.DeleteBundle(id);

        public bool AddPort(string bundleId, Direction dir, string port, PortMode mode)
            => CDLL.AddPort(bundleId, dir, port, mode);

        public bool DeletePort(string bundleId, Direction dir, string port)
            => CDLL.DeletePort(bundleId, dir, port);

        public bool ConfigurePort(string bundleId, Direction dir, string port, PortMode mode, string settings, bool canWrite, bool canRead)
            => CDLL.ConfigurePort(bundleId, dir, port, mode, settings, canWrite, canRead);

        public bool SetPortAcl(string bundleId, Direction dir, string port, List<ProgramAccess> acl)
            => CDLL.SetPortAcl(bundleId, dir, port, acl.ToArray());

        public bool SetMainPort(string bundleId, Direction dir, string port)
            => CDLL.SetMainPort(bundleId, dir, port);

        public bool SetSharePermission(string bundleId, Direction dir, string port, string app, int perm)
            => CDLL.SetSharePermission(bundleId, dir, port, app, perm);

        public void UpdateSettings(bool retryOpen, bool ignoreErrors, bool supportPrinters, bool mainPortOnly, bool strictBaudrate)
            => CDLL.UpdateSettings(retryOpen, ignoreErrors, supportPrinters, mainPortOnly, strictBaudrate);

        public string Export() => CDLL.Export();

        public bool Import(string json) => CDLL.Import(json);
    }
}
