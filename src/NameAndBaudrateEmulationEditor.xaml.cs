/*
 * Code-behind for a user control whose constructor only loads the control's XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace vspd
{
    /// <summary>
    /// Interaction logic for NameAndBaudrateEmulationEditor.xaml
    /// </summary>
    public partial class NameAndBaudrateEmulationEditor : UserControl
    {
        public NameAndBaudrateEmulationEditor()
        {
            InitializeComponent();
        }
    }
}
