using System.Windows;
using System.Windows.Controls;

namespace vspd
{
    /// <summary>
    /// Interaction logic for FactoryButton.xaml
    /// </summary>
    public partial class FactoryButton : Button
    {
        /// <summary>
        /// Builds the button from its XAML; the markup must be loaded before any property it
        /// declares is used.
        /// </summary>
        public FactoryButton()
        {
            InitializeComponent();
        }
    }
}
