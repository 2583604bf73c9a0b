/*
 * Adapts a Join bundle for editing by wrapping its real inputs as a port list and its single
 * virtual output as one port view model.
 */
using System.Linq;
using System.Collections.Generic;
using Eltima;
using vspd.vm;

namespace vspd.join
{

internal class EditVM : BundleEditorVM<Join, EditPane>
{
    public EditVM(Join model, BusyPorts busyPorts) : base(model, Properties.Resources.Join_Edit_Hint)
    {
        Ins = new(busyPorts, model.In);
        // FirstOrDefault passes null here when the model has no output yet.
        Out = new(busyPorts, model.Out.FirstOrDefault());
        ConfigureCom2Cmd = new(_ => Out.Configure(), null);
    }

    public PortVM.Virtual Out { get; }
    public Command ConfigureCom2Cmd { get; }
    public PortVM.RealPortList Ins { get; }
    /// <summary>
    /// With no output, the name argument is null, so the format fills that placeholder with an
    /// empty string.
    /// </summary>
    protected override string GeneratedName => string.Format(Properties.Resources.Join_OldName, model.Out.FirstOrDefault()?.Name);
    protected override IEnumerable<PortVM> GetInputs() => Ins;

    protected override IEnumerable<PortVM> GetOutputs()
    {
        yield return Out;
    }
}

}
