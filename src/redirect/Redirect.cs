/*
 * Models a redirect bundle: one real input port routed to one output port, which the two-name
 * constructor creates as virtual. BaudrateEmulVis shows baud-rate emulation only while the first
 * output port is virtual. FixInvariants calls EnsureOne for each side with its allowed modes: real
 * for the input, and virtual or real for the output.
 */
using System.Linq;
using System.Windows;

namespace vspd.redirect
{
    public class Redirect : ProBundle
    {
        public Redirect() { }

        public Redirect(string com1, string com2)
        {
            Init(PortMode.Real, new[] {com1}, PortMode.Virtual, new[] {com2});
        }

        public override BundleType Type => BundleType.Redirect;

        public override bool HasSingleIn => true;
        public override bool HasSingleOut => true;

        public Visibility BaudrateEmulVis => Out.FirstOrDefault()?.Mode == PortMode.Virtual
            ? Visibility.Visible : Visibility.Collapsed;

        public override FrameworkElement CreateInfoPane() => new InfoPane();

        public override IBundleEditorVM CreateEditVM(vm.MainWindowVM mainVM, object arg) => 
            new EditVM(this, mainVM.GetBusyPorts(this));

        public override void FixInvariants()
        {
            this.EnsureOne(isOut: false, modes: PortMode.Real);
            this.EnsureOne(isOut: true, modes: new[] {PortMode.Virtual, PortMode.Real});
        }
    }
}
