/*
 * Shows a modal WPF alert dialog built from a vspd.Utils.AlertWindow model and reports which
 * button closed it. Run creates the window with the given owner, and the constructor binds the
 * window to itself so the XAML reads the wrapper properties below. OK returns true, while Cancel
 * and the third button return false; the third button also sets ThirdButtonClicked on the model so
 * callers can tell those two false results apart.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Documents;

namespace vspd.Activator
{
    public partial class AlertWindow : Window
    {
        private vspd.Utils.AlertWindow model;

        public AlertWindow(vspd.Utils.AlertWindow model)
        {
            this.model = model;
            this.InitializeComponent();
            this.DataContext = this;
            if (model.Title != null)
            {
                Title = model.Title;
            }
        }

        public string FirstLine => model.FirstLine;
        public string SecondLine => model.SecondLine;
        public string OkButtonText => model.OkButtonText ?? "";
        public string CancelButtonText => model.CancelButtonText ?? "";
        /// <summary>
        /// A null CancelButtonText hides the button entirely, while an empty string shows it with a
        /// blank label.
        /// </summary>
        public Visibility CancelButtonVisibility => model.CancelButtonText == null
            ? Visibility.Collapsed
            : Visibility.Visible;
        public string ThirdButtonText => model.ThirdButtonText ?? "";
        public Visibility ThirdButtonVisibility => model.ThirdButtonText == null
            ? Visibility.Collapsed
            : Visibility.Visible;

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            EndDialog(true);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            EndDialog(false);
        }

        private void ThirdButton_Click(object sender, RoutedEventArgs e)
        {
            model.ThirdButtonClicked = true;
            EndDialog(false);
        }

        public void EndDialog(bool result)
        {
            DialogResult = result;
            Close();
        }

        public delegate void OnButtonClick();

        public static bool Run(vspd.Utils.AlertWindow alertWindow, object window)
        {
            AlertWindow alert = new AlertWindow(alertWindow) { Owner = (Window) window };
            // A null dialog result is read as false.
            return alert.ShowDialog() ?? false;
        }
    }
}
