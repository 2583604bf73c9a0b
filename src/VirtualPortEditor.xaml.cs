/*
 * Provides the editor control for a virtual port, whose validation returns the result of its Acl
 * element's GetError. It also provides a base view model that wraps the bundle's first input port
 * as a PortVM.Vspd and offers a command to configure it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using vspd.vm;

namespace vspd
{
  /// <summary>Interaction logic for VirtualPortEditor.xaml</summary>
  public partial class VirtualPortEditor : UserControl, IPortEditorValidator
  {
    public VirtualPortEditor()
    { InitializeComponent(); }

    public string GetError()
    { return Acl.GetError(); }
  }

  public abstract class VspdBundleEditorVM<T, E>: BundleEditorVM<T, E>
    where T: Bundle
    where E: FrameworkElement, new()
  {
    protected readonly BusyPorts busyPorts;

    protected VspdBundleEditorVM(T bundle, BusyPorts busyPorts, string description)
    : base(bundle, description)
    {
      this.busyPorts = busyPorts;
      // The bundle must have at least one input, and only In[0] is wrapped.
      In = new PortVM.Vspd(busyPorts, bundle.In[0]);
      ConfigureInCmd = new Eltima.Command(_ => In.Configure(), null);
    }

    public PortVM.Vspd In { get; }
    public Eltima.Command ConfigureInCmd { get; }
    /// <summary>
    /// This view model reports In as its only input.
    /// </summary>
    protected override IEnumerable<PortVM> GetInputs()
    { yield return In; }
  }
}
