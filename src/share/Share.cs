/*
 * Models a share bundle in which one real port appears as the input and, under the same name, as a
 * shared output. EditApp opens the main window's editor pane for this bundle with an app.
 * CreateEditVM casts its arg to SharedPortApp, so the arg must be null or of that type.
 * FixInvariants applies EnsureOne with the real mode for the input and the shared mode for the
 * output.
 */
using System.Windows;

namespace vspd.share
{
    public class Share : ProBundle
    {
        public override bool HasSingleIn => true;

        public override bool HasSingleOut => true;

        public override BundleType Type => BundleType.Share;

        public Share() { }

        public Share(string com1)
        {
            In.Add(new Port(Type, false) {Mode = PortMode.Real, Name = com1});
            Out.Add(new Port(Type, true) {Mode = PortMode.Shared, Name = com1});
        }

        public override FrameworkElement CreateInfoPane() => new InfoPane();

        public override IBundleEditorVM CreateEditVM(vm.MainWindowVM mainVM, object arg) =>
            new EditVM(this, mainVM.GetBusyPorts(this), (SharedPortApp)arg);

        public override void FixInvariants()
        {
            this.EnsureOne(isOut: false, modes: PortMode.Real);
            this.EnsureOne(isOut: true, modes: PortMode.Shared);
        }

        public void EditApp(SharedPortApp app) => vm.MainWindowVM.Instance.ShowEditorPane(this, app);
    }
}
