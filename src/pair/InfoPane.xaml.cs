using System.Windows.Controls;

namespace vspd.pair
{
    public partial class InfoPane : UserControl
    {
        /// <summary>
        /// Info panel for a pair: its ports' state and the break button.
        /// </summary>
        public InfoPane()
        {
            InitializeComponent();
        }
    }
}
