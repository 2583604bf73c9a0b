/*
 * Code-behind that loads the XAML layout of the loopback info pane.
 */
using System.Windows.Controls;

namespace vspd.loopback
{

public partial class InfoPane : UserControl
{
    public InfoPane() => InitializeComponent();
}

}
