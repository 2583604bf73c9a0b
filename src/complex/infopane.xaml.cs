/*
 * Code-behind for the info pane, which only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace vspd.complex
{
  public partial class InfoPane : UserControl
  {
    public InfoPane()
    {
      InitializeComponent();
    }
  }
}
