/*
 * Hosts the activation wizard as a modal WPF window whose content and button handling come from a
 * WizardModel. A caller sets the model through SetModel, which rebinds the DataContext so each
 * computed property is read again. It then calls ShowWizard, which shows and activates the owner
 * window before opening the wizard modally. Button clicks are passed to the model together with
 * this window, and the model can use the window to read the typed registration code, hide it, or
 * open the purchase and change-HID pages. Closing the window calls Exit on the model when its
 * ExitOnClose flag is set.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using vspd.Utils;

namespace vspd.Activator
{
    public partial class WizardWindow : Window, IWizardWindow
    {
        private WizardModel model;

        public WizardWindow()
        {
            InitializeComponent();
        }

        void IWizardWindow.ShowWizard(object parent)
        {
            ShowWizard((Window) parent);
        }

        public void ShowWizard(Window mainWindow)
        {
            mainWindow?.Show();
            mainWindow?.Activate();

            Owner = mainWindow;
            ShowDialog();
        }

        vspd.Utils.Activator IWizardWindow.Activator { get; }

        string IWizardWindow.RegCode => RegCode.Text;

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Url.Open(Url.RECOVER);
        }

        public string TitleText => model.GetTitle(this);
        public string LeftButton => model.ThirdButton;
        public string RightButton => model.SecondButton;
        public string DefaultButton => model.DefaultButton;
        public bool ShowMessageTab => this.model is WizardModel.Message;
        public bool ShowRegisterTab => this.model is WizardModel.Register;
        public bool ShowExpiredTab => this.model is WizardModel.Expired;
        public bool ShowOfflineTab => this.model is WizardModel.Offline;

        private void DefaultButton_Click(object sender, RoutedEventArgs e)
        {
            model.OnDefaultButtonClick(this);
        }

        private void RightButton_Click(object sender, RoutedEventArgs e)
        {
            model.OnSecondButtonClick(this);
        }

        private void LeftButton_Click(object sender, RoutedEventArgs e)
        {
            model.OnThirdButtonClick(this);
        }

        void IUrlOpener.OpenPurchaseUrl()
        {
            Url.Open(Url.PURCHASE);
        }

        void IUrlOpener.OpenChangeHidUrl()
        {
            Url.Open(Url.CHANGE_HID);
        }

        void IWizardWindow.Hide()
        {
            Hide();
        }

        void IWizardWindow.SetModel(WizardModel model)
        {
            this.model = model;
            // Clearing DataContext first forces WPF to rebind. Assigning the same object again
            // raises no change, so properties such as TitleText would not be refreshed.
            DataContext = null; // Clear
            DataContext = this;
            DefaultBtn.IsEnabled = model.IsDefaultButtonEnabled;
        }

        private void Hyperlink_Click_1(object sender, RoutedEventArgs e)
        {
            Process.Start((sender as Hyperlink).NavigateUri.ToString());
        }

        private void RegCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Enables the button only when the code contains a non-whitespace character,
            // overriding IsDefaultButtonEnabled until the next SetModel.
            DefaultBtn.IsEnabled = !string.IsNullOrWhiteSpace(RegCode.Text);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (model.ExitOnClose)
            {
                model.Exit();
            }
        }
    }
}
