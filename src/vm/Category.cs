using System.Collections.ObjectModel;

namespace vspd.vm
{
    /// <summary>
    /// The tree node that holds the bundles of one type on the all tab.
    /// </summary>
    public class Category : TreeItem
    {
        public readonly BundleType type;

        public Category(BundleType type, string name)
        {
            this.type = type;
            Name = name;
        }

        public string Name { get; }

        public ObservableCollection<Bundle> Children { get; } = new ObservableCollection<Bundle>();
    }
}
