using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace vspd
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();

            // The XAML binds to this window's own properties. They raise no change notification,
            // so they must keep the values read here.
            DataContext = this;

            var license = Control.Instance.GetLicense();
            // A demo licence keeps both fields at their "Demo" defaults.
            if (!license.demo)
            {
                Registered = license.username;
                License = license.type;
            }
        }

        public string Version { get { return GetVersion(); } }

        public string Registered { get; } = "Demo";
        public string License { get; } = "Demo";
        public string DebugInfo { get; }

        string GetVersion()
        {
            var _Version = "Version:";
            var _Build = "Build:";
            var version = typeof(AboutWindow).Assembly.GetName().Version;
            return _Version + " " + version.ToString(2) + " (" + _Build + " " + version.ToString(3) + ")";
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("mailto:support@vendor.example");
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse button anywhere on the window closes it.
            Close();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            var _Registered = "Registered To:";
            var _LicenseType = "License Type:";
            // Only plain Ctrl+C copies; the equality test ignores Ctrl+Shift+C.
            if (e.Key == Key.C && Keyboard.Modifiers == ModifierKeys.Control)
                Clipboard.SetText(Version + "\r\n" + _Registered + " " + Registered + "\r\n" + _LicenseType + " " + License + "\r\n");
        }
    }
}
