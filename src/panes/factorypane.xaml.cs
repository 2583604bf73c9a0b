/*
 * Fills a grid with one factory button per main-window tab once the pane loads, and opens external
 * pages for the contact, versions and manual links.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using vspd.vm;

namespace vspd.panes
{
  public partial class FactoryPane : UserControl
  {
    public FactoryPane()
    {
      InitializeComponent();
    }

    private void Buttons_Loaded(object sender, RoutedEventArgs e)
    {
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      // The DataContext must already be a MainWindowVM at load time, or this cast throws.
      var mainVM = (MainWindowVM)DataContext;
      var index = 0;
      // The first tab is skipped, and each later tab becomes a button's data context.
      foreach (var tab in mainVM.Tabs.Skip(1))
      {
        var factory = new FactoryButton {DataContext = tab};
        // Buttons fill two columns row by row, so index 3 lands in row 1, column 1.
        factory.SetValue(Grid.RowProperty, index / 2);
        factory.SetValue(Grid.ColumnProperty, index % 2);
        Buttons.Children.Add(factory);
        ++index;
      }
    }

    private void Contact_Click(object sender, RoutedEventArgs e)
    {
      Url.Open(Url.CONTACT_US);
    }

    private void Version_Click(object sender, RoutedEventArgs e)
    {
      Url.Open(Url.VERSIONS);
    }

    private void Man_Click(object sender, RoutedEventArgs e)
    {
      Url.Open(Url.MANUAL);
    }
  }
}
