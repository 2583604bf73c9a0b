/*
 * Models a join bundle, in which several real input ports feed one virtual output port.
 */
#nullable enable
using System.Windows;

namespace vspd.join
{
using vm;

public class Join : ProBundle
{
    public Join() {}

    public Join(string com, params string[] ins)
    {
        // The inputs become real ports, and the given com becomes the only virtual output.
        Init(PortMode.Real, ins, PortMode.Virtual, new[] {com});
    }

    public override bool HasSingleOut => true;
    public override BundleType Type => BundleType.Join;
    public override FrameworkElement CreateInfoPane() => new InfoPane();
    public override IBundleEditorVM CreateEditVM(MainWindowVM mainVM, object? arg) => new EditVM(this, mainVM.GetBusyPorts(this));

    /// <summary>
    /// Repairs state by forcing every input into real mode and applying EnsureOne for a virtual
    /// port.
    /// </summary>
    public override void FixInvariants()
    {
        In.EnsureMode(PortMode.Real);
        this.EnsureOne(true, PortMode.Virtual);
    }
}

}
