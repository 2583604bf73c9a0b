using System.Windows;
using Eltima;

namespace vspd.vm
{
    /// <summary>
    /// The main window's pane, selection and commands, and what MainWindowVM supplies for them.
    /// </summary>
    public abstract class MainWindowVMBase : ObservableObject
    {
        private FrameworkElement activePane;
        private Bundle selected;
        private bool areTabsEnabled = true;
        private Visibility adVisibility = Visibility.Visible;

        protected MainWindowVMBase()
        {
            EditCmd = new Command(arg => ShowEditorPane(Selected, arg), _ => Selected != null);
            DeleteCmd = new Command(_ => DeleteSelected(), _ => Selected != null && AreTabsEnabled);
            DeleteAllCmd = new Command(_ => DeleteAll(), _ => AreTabsEnabled);
        }

        public FrameworkElement ActivePane
        {
            get => activePane;
            set => SetField(ref activePane, value, nameof(ActivePane));
        }

        /// <summary>
        /// The bundle chosen in the tree: a bundle not yet saved opens its editor, another its
        /// info pane, and no bundle the default pane.
        /// </summary>
        public Bundle Selected
        {
            get => selected;
            set
            {
                if (!SetField(ref selected, value, nameof(Selected)))
                    return;
                if (value == null)
                    ShowDefaultPane();
                else if (value.IsCreated)
                    ShowEditorPane(value, null);
                else
                    ShowInfoPane();
            }
        }

        public bool AreTabsEnabled
        {
            get => areTabsEnabled;
            set => SetField(ref areTabsEnabled, value, nameof(AreTabsEnabled));
        }

        public Visibility AdVisibility
        {
            get => adVisibility;
            set => SetField(ref adVisibility, value, nameof(AdVisibility));
        }

        public Command EditCmd { get; }
        public Command DeleteCmd { get; }
        public Command DeleteAllCmd { get; }

        public abstract Visibility ListVisibility { get; }
        public abstract Visibility ListPlaceholderVisibility { get; }
        public abstract bool SupportPrinters { get; }
        public abstract bool StrictBaudrateDefault { get; }
        public abstract bool AskWhenDeleting { get; }

        protected abstract void ShowDefaultPane();
        protected abstract void RemoveBundle(Bundle bundle);
        protected abstract void DeleteAll();
        public abstract void DeleteSelected();
        public abstract void ShowEditorPane(Bundle bundle, object arg);

        protected void ShowInfoPane()
        {
            ActivePane = Selected.CreateInfoPane();
            ActivePane.DataContext = Selected;
            Selected.UpdateInfo();
        }

        /// <summary>
        /// Ends an edit without saving: a bundle not yet saved goes away, another shows its info
        /// pane again.
        /// </summary>
        public void CancelEdit(Bundle bundle)
        {
            AreTabsEnabled = true;
            if (bundle.IsCreated)
                RemoveBundle(bundle);
            else
                ShowInfoPane();
        }

        /// <summary>
        /// Shows a port's editor; its Save runs only when the editor reports no error.
        /// </summary>
        public void BeginPortEditing(IPortEditorVM vm)
        {
            new PortEditorWindow { DataContext = vm, Owner = Application.Current.MainWindow }.ShowDialog();
        }
    }
}
