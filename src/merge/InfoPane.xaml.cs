using System.Windows;
using System.Windows.Controls;

namespace vspd.merge
{
	/// <summary>
	/// Interaction logic for InfoPane.xaml
	/// </summary>
	public partial class InfoPane : UserControl
	{
		/// <summary>
		/// Loads the read-only info view declared in InfoPane.xaml.
		/// </summary>
		public InfoPane()
		{
			InitializeComponent();
		}
	}
}
