using System.Windows;
using System.Windows.Controls;

namespace vspd.split
{
    /// <summary>
    /// Interaction logic for InfoPane.xaml
    /// </summary>
    public partial class InfoPane : UserControl
    {
        /// <summary>
        /// Info panel for a split rule; all content comes from its XAML.
        /// </summary>
        public InfoPane()
        {
            InitializeComponent();
        }
    }
}
