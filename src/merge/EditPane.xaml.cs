using System.Windows;
using System.Windows.Controls;

namespace vspd.merge
{
	/// <summary>
	/// Interaction logic for EditPane.xaml
	/// </summary>
	public partial class EditPane : UserControl
	{
		/// <summary>
		/// Loads the editor view declared in EditPane.xaml.
		/// </summary>
		public EditPane()
		{
			InitializeComponent();
		}
	}
}
