using System;
using System.Windows;
using vspd.vm;

namespace vspd.complex
{
  public class Complex : ProBundle
  {
    public Complex()
    {
    }

    /// <summary>
    /// Starts with one virtual input and one virtual output.
    /// </summary>
    public Complex(string comIn, string comOut)
    {
      Init(PortMode.Virtual, new[] {comIn}, PortMode.Virtual, new[] {comOut});
    }

    public override BundleType Type => BundleType.Complex;

    public override FrameworkElement CreateInfoPane()
    {
      return new InfoPane();
    }

    public override IBundleEditorVM CreateEditVM(MainWindowVM mainVM, object arg)
    {
      // Ports used by other bundles are collected so this editor can take them into account.
      return new EditVM(this, mainVM.GetBusyPorts(this));
    }

    public override void FixInvariants()
    {
      // Ensures the input side holds many ports and allows real, virtual and shared modes.
      this.EnsureMany(false, PortMode.Real, PortMode.Virtual, PortMode.Shared);
      // Ensures the same for the output side.
      this.EnsureMany(true, PortMode.Real, PortMode.Virtual, PortMode.Shared);
    }
  }
}
