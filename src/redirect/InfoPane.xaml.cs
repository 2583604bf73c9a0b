/*
 * Code-behind for a UserControl that only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace vspd.redirect
{
    public partial class InfoPane : UserControl
    {
        public InfoPane()
        {
            InitializeComponent();
        }
    }
}
