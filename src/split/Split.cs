/*
 * Models a split bundle with a single real input and any number of virtual outputs, so only
 * HasSingleIn is overridden. FixInvariants applies EnsureOne with the real mode to the input and
 * EnsureMode with the virtual mode to the output list.
 */
using System.Windows;

namespace vspd.split
{
    public class Split : ProBundle
    {
        public override bool HasSingleIn => true;

        public override BundleType Type => BundleType.Split;

        public Split()
        {
        }

        public Split(string com, params string[] outs)
        {
            Init(PortMode.Real, new[] {com}, PortMode.Virtual, outs);
        }

        public override FrameworkElement CreateInfoPane() => new InfoPane();

        public override IBundleEditorVM CreateEditVM(vm.MainWindowVM mainVM, object arg) => 
            new EditVM(this, mainVM.GetBusyPorts(this));

        public override void FixInvariants()
        {
            this.EnsureOne(isOut: false, modes: PortMode.Real);
            Out.EnsureMode(PortMode.Virtual);
        }
    }
}
