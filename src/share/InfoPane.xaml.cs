/*
 * Code-behind for an info control; clicking a hyperlink runs the main window's edit command on the
 * link's data context.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace vspd.share
{
    /// <summary>
    /// Interaction logic for InfoPane.xaml
    /// </summary>
    public partial class InfoPane : UserControl
    {
        public InfoPane()
        {
            InitializeComponent();
        }

        void Hyperlink_Click(object sender, RoutedEventArgs e) => 
            vm.MainWindowVM.Instance.EditCmd.Execute(((Hyperlink) sender).DataContext);
    }
}
