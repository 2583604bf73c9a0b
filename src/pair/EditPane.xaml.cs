/*
 * Code-behind for a UserControl whose constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace vspd.pair
{
    public partial class EditPane : UserControl
    {
        public EditPane()
        {
            InitializeComponent();
        }
    }
}
