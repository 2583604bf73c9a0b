using System;
using System.Windows;
using System.Windows.Controls;
using vspd.vm;

namespace vspd
{
    /// <summary>
    /// The main window: the tabs, the bundle tree and the active pane.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new MainWindowVM();
        }

        private MainWindowVM VM => (MainWindowVM)DataContext;

        /// <summary>
        /// The bundles are loaded once the window shows; an expired licence then opens the wizard,
        /// which ends the program unless a code is accepted.
        /// </summary>
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            VM.Start();
            if (Control.Instance.GetLicense().expired)
                new Utils.Activator(new Activator.WizardWindow()).Run(this);
        }

        private void Tabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource == sender)
                VM.TabChanged(((TabControl)sender).SelectedItem);
        }

        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            VM.Selected = e.NewValue as Bundle;
        }

        private void Activate_Click(object sender, RoutedEventArgs e)
        {
            new Utils.Activator(new Activator.WizardWindow()).Run(this);
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            new AboutWindow { Owner = this }.ShowDialog();
        }
    }
}
