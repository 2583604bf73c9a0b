/*
 * Supplies the edit pane and view model for a Complex bundle; the view model wraps the model's
 * input and output port collections in list view models and hands them to the base editor as its
 * inputs and outputs.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using vspd.vm;

namespace vspd.complex
{
  public partial class EditPane : UserControl
  {
    public EditPane()
    {
      InitializeComponent();
    }
  }

  internal class EditVM : BundleEditorVM<Complex, EditPane>
  {
    public EditVM(Complex model, BusyPorts busyPorts)
      : base(model, Properties.Resources.Complex_Edit_Hint)
    {
      // Both lists get the same busyPorts object from the caller.
      Ins = new PortVM.VRSPortList(model.In, busyPorts);
      Outs = new PortVM.VRSPortList(model.Out, busyPorts);
    }

    public PortVM.VRSPortList Ins { get; }
    public PortVM.VRSPortList Outs { get; }

    protected override string GeneratedName => Properties.Resources.Complex_OldName;

    protected override IEnumerable<PortVM> GetInputs()
    {
      return Ins;
    }

    protected override IEnumerable<PortVM> GetOutputs()
    {
      return Outs;
    }
  }
}
