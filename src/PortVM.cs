using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Eltima;
using vspd.bundle;
using vspd.vm;

namespace vspd
{
    /// <summary>
    /// A port as a bundle editor edits it: its name, its mode and its configuration, kept here
    /// until SaveConfig hands them to the service.
    /// </summary>
    public abstract class PortVM : ListRow
    {
        /// <summary>
        /// What a port name can't hold besides white space: the characters Windows keeps out of
        /// device and file names.
        /// </summary>
        private const string WrongChars = "\\/:*?\"<>|";

        private readonly BusyPorts busyPorts;
        private readonly PortMode type;
        private string name;
        private bool isMain;
        private string configurationError;
        private string settings;
        private bool canWrite;
        private bool canRead;
        private List<ProgramAccess> acl;
        private SortedDictionary<string, Permission> permissions;

        protected PortVM(BusyPorts busyPorts, Port port, PortMode type)
        {
            this.busyPorts = busyPorts;
            this.type = type;
            name = port?.Name;
            IsMain = port?.IsMain ?? false;
            settings = port?.Settings;
            canWrite = port?.CanWrite ?? false;
            canRead = port?.CanRead ?? false;
            acl = port?.Acl.ToList() ?? new List<ProgramAccess>();
            permissions = port?.Permissions == null ? null : new SortedDictionary<string, Permission>(port.Permissions);
            ConfigureCmd = new Command(_ => Configure(), null);
        }

        public string Name
        {
            get => name;
            set
            {
                if (SetField(ref name, value, nameof(Name)))
                    OnPropertyChanged(nameof(Error));
            }
        }

        public virtual PortMode Type => type;

        public bool IsMain
        {
            get => isMain;
            set
            {
                if (SetField(ref isMain, value, nameof(IsMain)))
                    OnPropertyChanged(nameof(Icon));
            }
        }

        /// <summary>
        /// False where the port's read and write permissions are edited elsewhere.
        /// </summary>
        public bool EnablePermissions { get; set; } = true;

        public object Icon => Type.ToIcon(IsMain);

        /// <summary>
        /// Why the service refused the port's configuration on the last save.
        /// </summary>
        public string ConfigurationError
        {
            get => configurationError;
            set
            {
                if (SetField(ref configurationError, value, nameof(ConfigurationError)))
                    OnPropertyChanged(nameof(Error));
            }
        }

        protected override string Key => Name;

        public string Error
        {
            get
            {
                if (string.IsNullOrEmpty(Name))
                    return Properties.Resources.Error_PortNameEmpty;
                if (Name.Any(c => char.IsWhiteSpace(c) || WrongChars.Contains(c)))
                    return Properties.Resources.Error_PortWrongChar;
                if (busyPorts != null && busyPorts.ports.Contains(Name))
                    return Properties.Resources.Error_PortUsed;
                if (IsTwice)
                    return Properties.Resources.Error_Twice;
                return ConfigurationError;
            }
        }

        public Command ConfigureCmd { get; }

        /// <summary>
        /// Opens the port's own editor; what it saves stays here until the bundle is saved.
        /// </summary>
        public void Configure()
        {
            IPortEditorVM editor;
            switch (Type)
            {
                case PortMode.VSPD:
                    editor = new VspdPortEditorVM(Name, acl, a => acl = a);
                    break;
                case PortMode.Shared:
                    editor = new SharedPortEditorVM(Name, permissions, p => permissions = p);
                    break;
                default:
                    editor = new Config(this);
                    break;
            }
            MainWindowVM.Instance.BeginPortEditing(editor);
        }

        /// <summary>
        /// Hands the configuration to the service and, where it takes it, to the port. A port
        /// that was just added under its name gets all of it, another only what changed;
        /// permissionsOnly sends a shared port's permissions alone.
        /// </summary>
        public bool SaveConfig(string bundleId, Direction dir, Port port, bool nameChanged = false, bool permissionsOnly = false)
        {
            var ok = true;
            if (!permissionsOnly && (nameChanged || port.Mode != Type || port.Settings != settings
                                     || port.CanWrite != canWrite || port.CanRead != canRead))
            {
                ok = Control.Instance.ConfigurePort(bundleId, dir, port.Name, Type, settings, canWrite, canRead);
                if (ok)
                {
                    port.Mode = Type;
                    port.Settings = settings;
                    port.CanWrite = canWrite;
                    port.CanRead = canRead;
                }
            }
            if (ok && !permissionsOnly && (Type == PortMode.VSPD || Type == PortMode.Virtual)
                && (nameChanged || !port.Acl.SequenceEqual(acl)))
            {
                ok = Control.Instance.SetPortAcl(bundleId, dir, port.Name, acl);
                if (ok)
                    port.Acl = acl.ToList();
            }
            if (ok && (permissionsOnly || Type == PortMode.Shared))
                ok = port.SavePermissions(bundleId, dir, permissions) == null;
            return ok;
        }

        /// <summary>
        /// The port as it stands in the bundle, to save back when a save fails.
        /// </summary>
        internal static PortVM Snapshot(Port port) => new Copy(port);

        private sealed class Copy : PortVM
        {
            public Copy(Port port) : base(null, port, port.Mode) { }
        }

        /// <summary>
        /// The editor of a real, virtual or switcher port: its settings, its read and write
        /// permissions and, for a virtual port, its access list.
        /// </summary>
        public class Config : AclVM, IPortEditorVM
        {
            private readonly PortVM port;

            public Config(PortVM port) : base(port.acl, acl => port.acl = acl)
            {
                this.port = port;
                Settings = port.settings;
                CanWrite = port.canWrite;
                CanRead = port.canRead;
                Name = port.Name + " settings";
                Editor = port.Type == PortMode.Virtual
                    ? new VirtualPortEditor { DataContext = this }
                    : (FrameworkElement)new RealPortEditor { DataContext = this };
            }

            public string Settings { get; set; }
            public bool CanWrite { get; set; }
            public bool CanRead { get; set; }
            public bool EnablePermissions => port.EnablePermissions;

            public string Name { get; }
            public object Icon => port.Icon;
            public FrameworkElement Editor { get; }

            bool IEditorVM.Save()
            {
                port.settings = Settings;
                port.canWrite = CanWrite;
                port.canRead = CanRead;
                Save();
                return true;
            }
        }

        public class Vspd : PortVM
        {
            public Vspd(BusyPorts busyPorts, Port port) : base(busyPorts, port, PortMode.VSPD) { }
        }

        public class Virtual : PortVM
        {
            public Virtual(BusyPorts busyPorts, Port port) : base(busyPorts, port, PortMode.Virtual) { }
        }

        public class Real : PortVM
        {
            public Real(BusyPorts busyPorts, Port port) : base(busyPorts, port, PortMode.Real) { }
        }

        public class Switcher : PortVM
        {
            public Switcher(BusyPorts busyPorts, Port port) : base(busyPorts, port, PortMode.Switcher) { }
        }

        /// <summary>
        /// A port whose mode the user picks among the allowed ones: real or virtual, and shared
        /// where the bundle allows it.
        /// </summary>
        public class RealOrVirtual : PortVM
        {
            private readonly PortComboMode allowed;

            public RealOrVirtual(BusyPorts busyPorts, Port port)
                : this(busyPorts, port, PortComboMode.Real | PortComboMode.Virtual, PortMode.Virtual) { }

            internal RealOrVirtual(BusyPorts busyPorts, Port port, PortComboMode allowed, PortMode newMode)
                : base(busyPorts, port, port?.Mode ?? newMode)
            {
                this.allowed = allowed;
                Mode = base.Type == PortMode.Real ? PortComboMode.Real
                    : base.Type == PortMode.Shared ? PortComboMode.Shared : PortComboMode.Virtual;
                SwitchModeCmd = new Command(SwitchMode, null);
            }

            public PortComboMode Mode { get; private set; }

            public override PortMode Type => Mode == PortComboMode.Real ? PortMode.Real
                : Mode == PortComboMode.Shared ? PortMode.Shared : PortMode.Virtual;

            public Command SwitchModeCmd { get; }

            /// <summary>
            /// mode is a PortComboMode or its name, as a view's command parameter gives it; a mode
            /// the port does not allow is ignored.
            /// </summary>
            public void SwitchMode(object mode)
            {
                var to = mode as PortComboMode? ?? (PortComboMode)Enum.Parse(typeof(PortComboMode), (string)mode);
                if (!allowed.HasFlag(to))
                    return;
                Mode = to;
                OnPropertiesChanged(nameof(Mode), nameof(Type), nameof(Icon));
            }
        }

        /// <summary>
        /// A list of ports that the user adds to and removes from; an added port takes the first
        /// free name that the list does not hold.
        /// </summary>
        public abstract class ListVM<T> : RowList<T> where T : PortVM
        {
            protected ListVM(BusyPorts busyPorts, List<Port> ports, Func<Port, T> create)
                : base(ports.Select(create))
            {
                AddCmd = new Command(_ =>
                {
                    var row = create(null);
                    row.Name = busyPorts.EnumFreePorts().FirstOrDefault(n => this.All(r => r.Name != n));
                    Add(row);
                }, null);
                RemoveCmd = new Command(row => Remove((T)row), row => row != null);
            }

            public Command AddCmd { get; }
            public Command RemoveCmd { get; }
        }

        public class RealPortList : ListVM<Real>
        {
            public RealPortList(BusyPorts busyPorts, List<Port> ports)
                : base(busyPorts, ports, p => new Real(busyPorts, p)) { }
        }

        public class VirtualPortList : ListVM<Virtual>
        {
            public VirtualPortList(List<Port> ports, BusyPorts busyPorts)
                : base(busyPorts, ports, p => new Virtual(busyPorts, p)) { }
        }

        /// <summary>
        /// Real or virtual ports; newVirtual makes an added port virtual, else it is real.
        /// </summary>
        public class VRPortList : ListVM<RealOrVirtual>
        {
            public VRPortList(List<Port> ports, BusyPorts busyPorts, bool newVirtual)
                : base(busyPorts, ports, p => new RealOrVirtual(busyPorts, p, PortComboMode.Real | PortComboMode.Virtual,
                    newVirtual ? PortMode.Virtual : PortMode.Real)) { }
        }

        /// <summary>
        /// Real, virtual or shared ports; an added port is virtual.
        /// </summary>
        public class VRSPortList : ListVM<RealOrVirtual>
        {
            public VRSPortList(List<Port> ports, BusyPorts busyPorts)
                : base(busyPorts, ports, p => new RealOrVirtual(busyPorts, p,
                    PortComboMode.Real | PortComboMode.Virtual | PortComboMode.Shared, PortMode.Virtual)) { }
        }
    }
}
