using System.Windows;

namespace vspd
{
    /// <summary>
    /// Bundle Editor consists of
    /// 1. Title - Bundle type (eg. Pair) and name (eg. #1)
    /// 2. Actual Bundle UI
    /// </summary>
    public interface IBundleEditorVM : IEditorVM
    {
        /// <summary>
        /// The bundle's description is shown beside the editor. SaveButtonTitle is the caption for
        /// the button that calls Save.
        /// </summary>
        string Description { get; }
        string SaveButtonTitle { get; }

        /// <summary>
        /// Cancel editing. Close UI window.
        /// </summary>
        void Cancel();
    }

    /// <summary>
    /// Manages UI
    /// </summary>
    public interface IEditorVM
    {
        /// <summary>
        /// Title "ComPair #1"
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Actual UI
        /// </summary>
        FrameworkElement Editor { get; }

        /// <summary>
        /// Action on save button (eg. Port is saved to file). 
        /// </summary>
        bool Save();
    }
    
}
