using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace vspd
{
    /// <summary>
    /// Interaction logic for PermissionsPane.xaml
    /// </summary>
    public partial class PermissionsPane : UserControl, IPortEditorValidator
    {
        public PermissionsPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the first row error in view-model order and selects that row in the grid, or
        /// null when every row is valid.
        /// </summary>
        public string GetError()
        {
            var vm = (PermissionsVM)DataContext;
            // The grid may be sorted, so the row is looked up again among Table.Items.
            for (var i = 0; i < vm.Count; i++) //data table instead of items in case of sorting
            {
                var error = vm[i].Error;
                if (error != null)
                {
                    SelectCell(Table.Items.IndexOf(vm[i]));
                    return error;
                }
            }
            return null;
        }

        void SelectCell(int index)
        {
            var item = Table.Items[index];
            Table.SelectedItem = item;
            Table.ScrollIntoView(item);
            Table.CurrentCell = new DataGridCellInfo(item, Table.Columns[0]);
        }
    }
}
