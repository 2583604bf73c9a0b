/*
 * Provides a real-port editor whose validation never reports an error. It also provides a
 * shared-port view model that shows a PermissionsPane bound to itself and saves by passing its
 * permissions, as a sorted dictionary, to a callback supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using vspd.vm;

namespace vspd
{
  public partial class RealPortEditor : UserControl, IPortEditorValidator
  {
    public RealPortEditor()
    { InitializeComponent(); }

    /// <summary>
    /// Returning null means this editor never blocks saving.
    /// </summary>
    public string GetError()
    { return null; }
  }

  public class SharedPortEditorVM: PermissionsVM, IPortEditorVM
  {
    readonly Action<SortedDictionary<string, Permission>> saver;

    public SharedPortEditorVM(string com, SortedDictionary<string, Permission> perms,
                              Action<SortedDictionary<string, Permission>> saver,
                              SharedPortApp app=null)
    : base(perms, app)
    {
      this.saver = saver;
      // For example, com "COM3" gives the name "COM3 settings".
      Name = com + " settings";
      Editor = new PermissionsPane() { DataContext = this };
    }

    public object Icon { get
    { return PortMode.Shared.ToIcon(false); } }

    public string Name { get; }

    public FrameworkElement Editor { get; }

    public bool Save()
    {
      try
      {
        // If the saver throws, the exception is swallowed and Save returns false, so the caller
        // learns only that saving failed.
        saver(ToSortedDict());
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }
  }

}
