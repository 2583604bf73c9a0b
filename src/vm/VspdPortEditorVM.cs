/*
 * Wraps an access-list editor for one port, titled from the port name, with an AclPane bound to
 * itself.
 */
#nullable enable
using System;
using System.Windows;
using System.Collections.Generic;
using Eltima;
using vspd.bundle;

namespace vspd.vm
{

public class VspdPortEditorVM : AclVM, IPortEditorVM
{
    public VspdPortEditorVM(string com, List<ProgramAccess> programs, Action<List<ProgramAccess>> saver) : base(programs, saver)
    {
        Name = com + " settings";
        Editor = new AclPane() {DataContext = this};
    }

    public string Name { get; }
    public object? Icon => String_ToImage.ToImage("port-icon.png");
    public FrameworkElement Editor { get; }
    /// <summary>
    /// The explicit interface save delegates to the base save and always reports success.
    /// </summary>
    bool IEditorVM.Save()
    {
        Save();
        return true;
    }
}

}
