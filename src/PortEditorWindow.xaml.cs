using System.Windows;

namespace vspd
{
    /// <summary>
    /// A port's editor with Save and Cancel; Save asks the editor for errors first and shows the
    /// first one instead of saving.
    /// </summary>
    public partial class PortEditorWindow : Window
    {
        public PortEditorWindow()
        {
            InitializeComponent();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            var vm = (IPortEditorVM)DataContext;
            if ((vm.Editor as IPortEditorValidator)?.GetError() is string error)
                Alert.Notify(error, MessageBoxImage.Exclamation);
            else if (vm.Save())
                DialogResult = true;
        }
    }
}
