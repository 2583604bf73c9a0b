/*
 * Holds the addresses of the program's web pages as string constants, and Open passes any one of
 * them to Process.Start.
 */
using System.Diagnostics;

namespace vspd
{
    /// <summary>
    /// The web pages the program links to.
    /// </summary>
    public static class Url
    {
        public const string RECOVER = "https://www.example.com/vspd/recover-code";
        public const string PURCHASE = "https://www.example.com/vspd/purchase";
        public const string CHANGE_HID = "https://www.example.com/vspd/change-hardware-id";
        public const string CONTACT_US = "https://www.example.com/vspd/contact";
        public const string VERSIONS = "https://www.example.com/vspd/versions";
        public const string MANUAL = "https://www.example.com/vspd/manual";
        public const string PRO = "https://www.example.com/vspd/pro";

        /// <summary>
        /// Process.Start gets the string unchanged, with no check that it is one of the constants
        /// above.
        /// </summary>
        public static void Open(string url)
        {
            Process.Start(url);
        }
    }
}
