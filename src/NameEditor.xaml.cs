using System.Windows;
using System.Windows.Controls;

namespace vspd
{
    /// <summary>
    /// Interaction logic for NameEditor.xaml
    /// </summary>
    public partial class NameEditor : UserControl
    {
        /// <summary>
        /// Loads the XAML markup, so its named controls exist only after the constructor returns.
        /// </summary>
        public NameEditor()
        {
            InitializeComponent();
        }
    }
}
