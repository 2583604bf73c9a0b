using System.Windows;
using System.Windows.Controls;

namespace vspd
{
    /// <summary>
    /// The pane around a bundle editor: its title, description, the bundle's name, the editor
    /// itself, and Save and Cancel.
    /// </summary>
    public partial class EditorFrame : UserControl
    {
        public EditorFrame()
        {
            InitializeComponent();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            ((IBundleEditorVM)DataContext).Save();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            ((IBundleEditorVM)DataContext).Cancel();
        }
    }
}
