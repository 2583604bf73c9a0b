using System.Collections.ObjectModel;

namespace vspd.vm
{
    /// <summary>
    /// The lines of the main window's log.
    /// </summary>
    public class LogVM
    {
        public static LogVM Instance { get; } = new LogVM();

        public ObservableCollection<string> Lines { get; } = new ObservableCollection<string>();

        public void AddLog(string line)
        {
            Lines.Add(line);
        }
    }
}
