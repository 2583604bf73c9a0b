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
                FirstLine = message,
                OkButtonText = Properties.Resources.Alert_Btn_Ok,
            }, image);
        }

        /// <summary>
        /// True when the user answers with the ok button.
        /// </summary>
        public static bool Confirm(string message, MessageBoxImage image, string ok = null, string cancel = null)
        {
            return Show(new Utils.AlertWindow
            {
                FirstLine = message,
                OkButtonText = ok ?? Properties.Resources.Alert_Btn_Yes,
                CancelButtonText = cancel ?? Properties.Resources.Alert_Btn_No,
            }, image);
        }

        /// <summary>
        /// An error is titled so; the main window owns the alert once it is shown, and before that
        /// the alert has no owner.
        /// </summary>
        private static bool Show(Utils.AlertWindow model, MessageBoxImage image)
        {
            if (image == MessageBoxImage.Hand)
                model.Title = Properties.Resources.IDSA_title_error;
            var owner = Application.Current.MainWindow;
            return Activator.AlertWindow.Run(model, owner != null && owner.IsVisible ? owner : null);
        }
    }
}
