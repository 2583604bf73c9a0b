/*
 * Code-behind for the wizard pane, whose upgrade button opens the PRO link.
 */
using System.Windows;
using System.Windows.Controls;

namespace vspd.panes
{
  public partial class WizardPane : UserControl
  {
    public WizardPane()
    {
      InitializeComponent();
    }

    private void UpgradeButton_Click(object sender, RoutedEventArgs e)
    {
      Url.Open(Url.PRO);
    }
  }
}
