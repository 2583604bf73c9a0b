/*
 * Validates and edits a grid of ACL program rows bound to an AclVM. Validation checks the rows in
 * order and, on the first error, selects that row and returns its message. Adding appends a new
 * program row, selects it and opens it for editing.
 */
using System.Windows;
using System.Windows.Controls;
using vspd.vm;

namespace vspd
{
  /// <summary>Interaction logic for AclPane.xaml</summary>
  public partial class AclPane : UserControl, IPortEditorValidator
  {
    public AclPane()
    { InitializeComponent(); }

    public string GetError()
    {
      AclVM vm = (AclVM)DataContext;
      // The first invalid row wins: if rows 0 and 2 both have errors, row 0 is selected and its
      // message returned.
      for (int i = 0; i < vm.Acl.Count; ++i)
      {
        string error = vm.Acl[i].Error;
        if (error != null)
        {
          SelectCell(i);
          return error;
        }
      }
      // Null means every row passed.
      return null;
    }

    void AddButton_Click(object sender, RoutedEventArgs e)
    {
      AclTable.CancelEdit();
      ((AclVM)DataContext).Acl.Add(new AclVM.Program());
      // Forces layout so the newly added row is generated before it is selected and scrolled to.
      AclTable.UpdateLayout();
      // Add appends to the list, so the new row is the last item.
      SelectCell(AclTable.Items.Count - 1);
      // Some weird voodo that is required to force edit mode:
      AclTable.BeginEdit();
    }

    void SelectCell(int index)
    {
      object line = AclTable.Items[index];
      AclTable.SelectedItem = line;
      AclTable.ScrollIntoView(line);
      // Setting the current cell to the first column gives BeginEdit a cell to edit.
      AclTable.CurrentCell = new DataGridCellInfo(line, AclTable.Columns[0]);
    }
  }
}
