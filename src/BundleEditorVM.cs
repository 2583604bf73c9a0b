using System.Collections.Generic;
using System.Linq;
using System.Windows;
using vspd.vm;

namespace vspd
{
    /// <summary>
    /// Runs Save and Cancel for every bundle editor. The editor works on view models of the ports;
    /// Save hands them to the service and the bundle, and a save that fails puts back the ports
    /// as they stood when the editor opened.
    /// </summary>
    public abstract class BundleEditorVM<T, E> : ObservableObject, IBundleEditorVM
        where T : Bundle
        where E : FrameworkElement, new()
    {
        protected readonly T model;
        protected readonly List<PortVM> insBackup;
        protected readonly List<PortVM> outsBackup;
        private string bundleName;
        private bool strictBaudrate;
        private E editor;

        protected BundleEditorVM(T model, string description)
        {
            this.model = model;
            Description = description;
            bundleName = model.Name;
            strictBaudrate = model.StrictBaudrate;
            insBackup = model.In.Select(PortVM.Snapshot).ToList();
            outsBackup = model.Out.Select(PortVM.Snapshot).ToList();
        }

        public string Name => model.Type + " " + model.Name;
        public string Description { get; }
        public string SaveButtonTitle => model.IsCreated ? Properties.Resources.Edit_Button_Create : Properties.Resources.Edit_Button_Save;
        /// <summary>
        /// Made on first use, so that its bindings read the derived editor's ports.
        /// </summary>
        public FrameworkElement Editor => editor ?? (editor = new E { DataContext = this });

        /// <summary>
        /// The bundle's own name as the user edits it; left empty, the save generates one.
        /// </summary>
        public string BundleName
        {
            get => bundleName;
            set => SetField(ref bundleName, value, nameof(BundleName));
        }

        public bool StrictBaudrate
        {
            get => strictBaudrate;
            set => SetField(ref strictBaudrate, value, nameof(StrictBaudrate));
        }

        public virtual bool CanEmulateBaudrate => false;

        protected abstract string GeneratedName { get; }

        protected abstract IEnumerable<PortVM> GetInputs();

        protected abstract IEnumerable<PortVM> GetOutputs();

        public bool Save()
        {
            var ports = GetInputs().Concat(GetOutputs()).ToList();
            foreach (var port in ports)
                port.ConfigurationError = null;
            var error = ports.Select(p => p.Error).FirstOrDefault(e => e != null)
                        ?? (Editor as IPortEditorValidator)?.GetError();
            if (error != null)
            {
                Alert.Notify(error, MessageBoxImage.Exclamation);
                return false;
            }

            // A new bundle stands in the service before its ports are added. The bundle's own
            // values, its generated name among them, are saved once its ports are, so that a save
            // that fails on a port leaves them as they were.
            model.Id = model.Id ?? MainWindowVM.Instance.NewBundleId(model.Type);
            error = model.IsCreated && !Control.Instance.SaveBundle(model) ? Properties.Resources.Error_Bundle : SavePorts();
            if (error == null)
            {
                SaveValues();
                error = Control.Instance.SaveBundle(model) ? null : Properties.Resources.Error_Bundle;
            }
            if (error != null)
            {
                Alert.Notify(error, MessageBoxImage.Hand);
                // A bundle not saved before leaves nothing in the service.
                if (model.IsCreated)
                    Control.Instance.DeleteBundle(model.Id);
                else
                    RollbackPorts();
                return false;
            }
            MainWindowVM.Instance.CommitEdit(this);
            return true;
        }

        /// <summary>
        /// Gives the bundle the values edited here.
        /// </summary>
        protected virtual void SaveValues()
        {
            model.Name = string.IsNullOrEmpty(BundleName) ? GeneratedName : BundleName;
            model.StrictBaudrate = StrictBaudrate;
        }

        public void Cancel()
        {
            MainWindowVM.Instance.CancelEdit(model);
        }

        /// <summary>
        /// Returns an error message, or null when every port was saved.
        /// </summary>
        protected virtual string SavePorts() => SaveDirection(false) ?? SaveDirection(true);

        protected string SaveDirection(bool isOut) => SaveDirection(isOut, (isOut ? GetOutputs() : GetInputs()).ToList());

        /// <summary>
        /// Deletes the ports that left the list, adds the new ones, saves each port's
        /// configuration and marks the main port.
        /// </summary>
        private string SaveDirection(bool isOut, List<PortVM> vms)
        {
            var dir = isOut ? Direction.Out : Direction.In;
            var ports = isOut ? model.Out : model.In;
            RemovePhonySinglePort(isOut);
            foreach (var port in ports.Where(p => vms.All(vm => vm.Name != p.Name)).ToList())
            {
                DelPort(model.Id, dir, port);
                ports.Remove(port);
            }
            foreach (var vm in vms)
            {
                var port = ports.FirstOrDefault(p => p.Name == vm.Name);
                var added = port == null;
                if (added)
                {
                    if (!AddPort(dir, vm))
                        return string.Format(Properties.Resources.Error_Add, vm.Name);
                    ports.Add(port = new Port(model.Type, isOut) { Name = vm.Name, Mode = vm.Type });
                }
                SaveConfig(dir, vm, port, added);
            }

            var main = vms.FirstOrDefault(vm => vm.IsMain)?.Name;
            if (main != null && Control.Instance.SetMainPort(model.Id, dir, main))
            {
                foreach (var port in ports)
                    port.IsMain = port.Name == main;
                if (isOut)
                    model.OutMain = main;
                else
                    model.InMain = main;
            }
            return vms.Select(vm => vm.ConfigurationError).FirstOrDefault(e => e != null);
        }

        /// <summary>
        /// Saves back the ports as they stood when the editor opened.
        /// </summary>
        protected virtual void RollbackPorts()
        {
            SaveDirection(false, insBackup);
            SaveDirection(true, outsBackup);
        }

        /// <summary>
        /// A bundle not yet saved holds ports that the service does not have: their names are
        /// cleared, so that the save adds them.
        /// </summary>
        protected void RemovePhonySinglePort(bool isOut)
        {
            if (!model.IsCreated)
                return;
            foreach (var port in isOut ? model.Out : model.In)
                port.Name = null;
        }

        /// <summary>
        /// Deletes the port from the service; a port with no name is not in the service. Its
        /// permissions and instance number go with it.
        /// </summary>
        protected void DelPort(string bundleId, Direction dir, Port port)
        {
            if (port.Name == null)
                return;
            Control.Instance.DeletePort(bundleId, dir, port.Name);
            port.Permissions = null;
            port.Id = -1;
        }

        protected bool AddPort(Direction dir, PortVM vm)
        {
            if (AddPort(dir, vm.Name, vm.Type))
                return true;
            vm.ConfigurationError = string.Format(Properties.Resources.Error_Add, vm.Name);
            return false;
        }

        protected bool AddPort(Direction dir, string name, PortMode mode)
            => Control.Instance.AddPort(model.Id, dir, name, mode);

        protected void SaveConfig(Direction dir, PortVM vm, Port port, bool nameChanged)
        {
            if (!vm.SaveConfig(model.Id, dir, port, nameChanged))
                vm.ConfigurationError = Properties.Resources.Error_Configure;
        }
    }
}
