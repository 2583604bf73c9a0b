namespace vspd.vm
{
    /// <summary>
    /// An entry of the bundle tree: a category or a bundle.
    /// </summary>
    public abstract class TreeItem : ObservableObject
    {
        private bool isSelected;
        private bool isExpanded;

        public bool IsSelected
        {
            get => isSelected;
            set => SetField(ref isSelected, value, nameof(IsSelected));
        }

        public bool IsExpanded
        {
            get => isExpanded;
            set => SetField(ref isExpanded, value, nameof(IsExpanded));
        }
    }
}
