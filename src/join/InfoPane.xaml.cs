/*
 * Code-behind that loads the XAML layout of the join info pane.
 */
using System.Windows.Controls;

namespace vspd.join
{

public partial class InfoPane : UserControl
{
    public InfoPane() => InitializeComponent();
}

}
