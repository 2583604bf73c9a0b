using System.Windows;

namespace vspd
{
    /// <summary>
    /// The program: it opens the main window.
    /// </summary>
    public partial class App : Application
    {
    }
}
