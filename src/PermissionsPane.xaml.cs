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
            // Index i is used for both the view model and Table.Items, so this assumes both hold
            // the rows in the same order.
            for (var i = 0; i < vm.Count; i++) //data table instead of items in case of sorting
            {
                var error = vm[i].Error;
                if (error != null)
                {
                    SelectCell(i);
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
