using System.Windows;

namespace vspd
{
    /// <summary>
    /// Messages and questions in the program's alert window.
    /// </summary>
    public static class Alert
    {
        public static void Notify(string message, MessageBoxImage image)
        {
            Show(new Utils.AlertWindow
            {
                Title = image == MessageBoxImage.Hand ? Properties.Resources.IDSA_title_error : null,
                FirstLine = message,
                OkButtonText = Properties.Resources.Alert_Btn_Ok,
            });
        }

        /// <summary>
        /// True when the user answers with the ok button.
        /// </summary>
        public static bool Confirm(string message, MessageBoxImage image, string ok = null, string cancel = null)
        {
            return Show(new Utils.AlertWindow
            {
                Title = image == MessageBoxImage.Hand ? Properties.Resources.IDSA_title_error : null,
                FirstLine = message,
                OkButtonText = ok ?? Properties.Resources.Alert_Btn_Yes,
                CancelButtonText = cancel ?? Properties.Resources.Alert_Btn_No,
            });
        }

        /// <summary>
        /// The main window owns the alert once it is shown; before that the alert has no owner.
        /// </summary>
        private static bool Show(Utils.AlertWindow model)
        {
            var owner = Application.Current.MainWindow;
            return Activator.AlertWindow.Run(model, owner != null && owner.IsVisible ? owner : null);
        }
    }
}
