/*
 * Defines the edit control and the view model for a redirect bundle, which pairs one real input
 * port with one output port that may be real or virtual. The view model wraps the bundle's first
 * In and first Out ports, which are null when a list is empty because FirstOrDefault is used. It
 * hands them to the base editor through GetInputs and GetOutputs.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Eltima;

namespace vspd.redirect
{
    public partial class EditPane : UserControl
    {
        public EditPane()
        {
            InitializeComponent();
        }
    }

    public class EditVM : BundleEditorVM<Redirect, EditPane>, IDataErrorInfo
    {
        public EditVM(Redirect redirect, vm.BusyPorts busyPorts) : base(redirect, 
            Properties.Resources.Redirect_Edit_Hint)
        {
            Com1 = new PortVM.Real(busyPorts, redirect.In.FirstOrDefault());
            Com2 = new PortVM.RealOrVirtual(busyPorts, redirect.Out.FirstOrDefault());

            SwitchModeCmd = new Command(p =>
            {
                Com2.SwitchMode(p);
                // Raised by hand because CanEmulateBaudrate is computed from Com2.Mode, which
                // SwitchMode may have just changed.
                OnPropertyChanged(nameof(CanEmulateBaudrate));
            }, null);
        }

        public PortVM.Real Com1 { get; }

        public PortVM.RealOrVirtual Com2 { get; }

        public Command SwitchModeCmd { get; }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetInputs()
        {
            yield return Com1;
        }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetOutputs()
        {
            yield return Com2;
        }

        public override bool CanEmulateBaudrate => Com2.Mode == PortComboMode.Virtual;

        protected override string GeneratedName =>
            string.Format(Properties.Resources.Redirect_OldName, Com1.Name, Com2.Name);

        public string Error { get; }

        /// <summary>
        /// Every column returns null, so data-error validation never reports a field error.
        /// </summary>
        public string this[string columnName] => null;
    }
}
