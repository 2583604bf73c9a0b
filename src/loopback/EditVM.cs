/*
 * Edits a loopback bundle, which has one virtual input and no outputs. Saving re-creates the port
 * only when its name changed, then stores its configuration.
 */
using System.Linq;
using System.Collections.Generic;
using vspd.vm;

namespace vspd.loopback
{

internal class EditVM : VspdBundleEditorVM<Loopback, EditPane>
{
    public EditVM(Loopback model, BusyPorts busyPorts) : base(model, busyPorts, Properties.Resources.Loopback_Edit_Hint) {}

    protected override string GeneratedName => string.Format(Properties.Resources.Loopback_OldName, model.In.FirstOrDefault()?.Name);
    protected override IEnumerable<PortVM> GetOutputs() => Enumerable.Empty<PortVM>();

    protected override string? SavePorts()
    {
        RemovePhonySinglePort(false);

        var loop = model.In[0];
        var nameChanged = loop.Name != In.Name;

        // A rename deletes the old port and then adds the new one. For example, renaming COM5 to
        // COM6 removes COM5 first. If adding COM6 fails, the error names COM6 and loop.Name stays
        // null.
        if (nameChanged)
        {
            DelPort(model.Id, Direction.In, loop);
            loop.Name = null;
            if (!AddPort(Direction.In, In)) return string.Format(Properties.Resources.Error_Add, In.Name);
            loop.Mode = In.Type;
            loop.Name = In.Name;
        }

        // nameChanged tells SaveConfig whether the port was just re-created.
        SaveConfig(Direction.In, In, loop, nameChanged);
        return null;
    }
}

}
