/*
 * Defines the edit control and the view model for a split bundle: one real input port fanned out
 * to a list of virtual ports. The view model wraps the first In port and the whole Out collection,
 * and the base editor reads them through GetInputs and GetOutputs.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace vspd.split
{
    public partial class EditPane : UserControl
    {
        public EditPane()
        {
            InitializeComponent();
        }
    }

    class EditVM : BundleEditorVM<Split, EditPane>
    {
        public EditVM(Split model, vm.BusyPorts busyPorts) : base(model, Properties.Resources.Split_Edit_Hint)
        {
            In = new PortVM.Real(busyPorts, model.In.FirstOrDefault());
            Outs = new PortVM.VirtualPortList(model.Out, busyPorts);
        }

        /// <summary>
        /// Viewmodel for In port for the Split port rule.
        /// </summary>
        public PortVM.Real In { get; }

        /// <summary>
        /// Viewmodel list for Outs for the Split port rule.
        /// </summary>
        public PortVM.ListVM<PortVM.Virtual> Outs { get; }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetInputs()
        {
            yield return In;
        }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetOutputs() => Outs;

        protected override string GeneratedName => 
            string.Format(Properties.Resources.Split_OldName, model.In.FirstOrDefault()?.Name);
    }
}
