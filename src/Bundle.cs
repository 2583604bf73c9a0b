using System.Collections.Generic;
using System.Windows;
using Microsoft.Win32;
using vspd.vm;

namespace vspd
{
    /// <summary>
    /// A bundle of ports kept by the driver service: the ports it reads from (In) and the ports it
    /// hands on to (Out).
    /// </summary>
    public abstract class Bundle : TreeItem
    {
        private string name;
        private string user;
        private bool strictBaudrate;

        public List<Port> In { get; } = new List<Port>();
        public List<Port> Out { get; } = new List<Port>();

        public string Id { get; set; }

        public string Name
        {
            get => name;
            set => SetField(ref name, value, nameof(Name));
        }

        public string InMain { get; set; }
        public string OutMain { get; set; }

        /// <summary>
        /// The user session the bundle's ports belong to; null for ports of every session.
        /// </summary>
        public string User
        {
            get => user;
            set => SetField(ref user, value, nameof(User));
        }

        public bool StrictBaudrate
        {
            get => strictBaudrate;
            set => SetField(ref strictBaudrate, value, nameof(StrictBaudrate));
        }

        /// <summary>
        /// True while the bundle is being created and the service does not hold it yet.
        /// </summary>
        public bool IsCreated { get; set; }

        public abstract BundleType Type { get; }

        public virtual int? Wiring => null;

        public abstract FrameworkElement CreateInfoPane();

        public abstract IBundleEditorVM CreateEditVM(MainWindowVM mainVM, object arg);

        /// <summary>
        /// Brings the port lists to the modes and counts that the bundle type allows.
        /// </summary>
        public abstract void FixInvariants();

        /// <summary>
        /// Reads the live state of the bundle from the service for the info pane.
        /// </summary>
        public virtual void UpdateInfo()
        {
        }

        public virtual void LoadExtraSettings(RegistryKey rk)
        {
        }
    }

    /// <summary>
    /// A bundle that only a Pro licence may create or load.
    /// </summary>
    public abstract class ProBundle : Bundle
    {
        public virtual bool HasSingleIn => false;
        public virtual bool HasSingleOut => false;

        protected void Init(PortMode inMode, string[] ins, PortMode outMode, string[] outs)
        {
            foreach (var name in ins)
                In.Add(new Port(Type, false) { Name = name, Mode = inMode });
            foreach (var name in outs)
                Out.Add(new Port(Type, true) { Name = name, Mode = outMode });
        }
    }
}
