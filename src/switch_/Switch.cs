using System.Windows;

namespace vspd.switch_
{
    /// <summary>
    /// One switcher port that hands data on to one of several real ports.
    /// </summary>
    public class Switch : ProBundle
    {
        public override bool HasSingleIn => true;

        public override BundleType Type => BundleType.Switch;

        public Switch()
        {
        }

        public Switch(string com, params string[] outs)
        {
            Init(PortMode.Switcher, new[] {com}, PortMode.Real, outs);
        }

        public override FrameworkElement CreateInfoPane() => new InfoPane();

        public override IBundleEditorVM CreateEditVM(vm.MainWindowVM mainVM, object arg) =>
            new EditVM(this, mainVM.GetBusyPorts(this));

        /// <summary>
        /// Forces exactly one switcher input and makes every output real.
        /// </summary>
        public override void FixInvariants()
        {
            this.EnsureOne(isOut: false, modes: PortMode.Switcher);
            Out.EnsureMode(PortMode.Real);
        }
    }
}
