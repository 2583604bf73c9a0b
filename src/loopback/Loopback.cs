/*
 * Models a loopback bundle with a single VSPD-mode port and no outputs. UpdateInfo first resolves
 * the port's id by name when it is unknown. It then refreshes the port state and the
 * strict-baudrate flag from a pair query.
 */
#nullable enable
using System.Windows;

namespace vspd.loopback
{
using vm;

public class Loopback : Bundle
{
    public Loopback() {}
    public Loopback(string com) => In.Add(new(Type, false) {Name = com, Mode = PortMode.VSPD});
    public override BundleType Type => BundleType.Loopback;
    public override int? Wiring => null;
    public override FrameworkElement CreateInfoPane() => new InfoPane();
    public override IBundleEditorVM CreateEditVM(MainWindowVM mainVM, object? arg) => new EditVM(this, mainVM.GetBusyPorts(this));

    public override void FixInvariants()
    {
        this.EnsureOne(false, PortMode.VSPD);
        Out.Clear();
    }

    public override void UpdateInfo()
    {
        var inPort = In[0];

        // An id of -1 marks the port as unresolved. Only virtual ports with no user session are
        // matched by name, and the last match wins.
        if (inPort.Id == -1)
        {
            foreach (var virtualPort in Control.Instance.ListVirtualPorts())
            {
                if (virtualPort.UserSession == null)
                {
                    if (virtualPort.Name == inPort.Name)
                    {
                        inPort.Id = (int) virtualPort.Id;
                    }
                }
            }
        }

        Control.Instance.QueryPair(inPort.Name, User, (p, p3) =>
        {
            inPort.UpdateVirtualPort(p, p3);
            StrictBaudrate = p3.State.HasFlag(Status.StrictBaudrate);
        });
    }
}

}
