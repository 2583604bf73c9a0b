/*
 * Shows an about dialog whose XAML binds to its own properties: the assembly version, plus the
 * registered name and license type, which stay "Demo" unless the license reports a non-demo copy.
 * Clicking anywhere closes it, and Ctrl+C copies the details as text.
 */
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

            // Binding to itself lets the XAML read Version, Registered and License directly.
            DataContext = this;

            var license = Control.Instance.GetLicense();
            if (!license.demo)
            {
                // Get-only auto-properties can be set only in the constructor, so this is the one
                // place they change.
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
            var version = typeof(AboutWindow).Assembly.GetName().Version;
            return "Version: " + version.ToString(2) + " (Build: " + version.ToString(3) + ")";
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("mailto:support@vendor.example");
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Testing equality with Control, not a flag, means Ctrl+Shift+C copies nothing.
            if (e.Key == Key.C && Keyboard.Modifiers == ModifierKeys.Control)
                Clipboard.SetText(Version + "\r\nRegistered To: " + Registered + "\r\nLicense Type: " + License + "\r\n");
        }
    }
}
