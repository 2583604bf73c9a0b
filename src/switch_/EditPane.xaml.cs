/*
 * Defines the edit control and the view model for a switch bundle: one switcher input port and a
 * list of real output ports. Saving first rejects the edit when any output has the input's name;
 * otherwise it defers to the base save.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace vspd.switch_
{
    public partial class EditPane : UserControl
    {
        public EditPane()
        {
            InitializeComponent();
        }
    }

    class EditVM : BundleEditorVM<Switch, EditPane>
    {
        public EditVM(Switch model, vm.BusyPorts busyPorts) : base(model, Properties.Resources.Switch_Edit_Hint)
        {
            Out = new PortVM.RealPortList(busyPorts, model.Out);
            In = new PortVM.Switcher(busyPorts, model.In.FirstOrDefault());
        }


        public PortVM.Switcher In { get; }

        public PortVM.RealPortList Out { get; }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetInputs()
        {
            yield return In;
        }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetOutputs() => Out;

        protected override string GeneratedName => 
            string.Format(Properties.Resources.Switch_OldName, model.In[0].Name);

        protected override string SavePorts()
        {
            // host can't name two ports the same
            if (Out.Any(p => p.Name == In.Name))
                return Properties.Resources.Switch_Error_NameUsed;

            // Reached only when no output name matches the input name; for example, input COM5
            // with outputs COM6 and COM7.
            return base.SavePorts();
        }
    }
}
