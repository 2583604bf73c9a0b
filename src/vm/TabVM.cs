using Eltima;

namespace vspd.vm
{
    /// <summary>
    /// A tab of the main window: one bundle type, or all of them when BundleType is null.
    /// </summary>
    public class TabVM
    {
        public TabVM(string icon) : this(icon, Properties.Resources.Tab_All, null) { }

        public TabVM(string icon, string category, BundleType bundleType) : this(icon, category, (BundleType?)bundleType) { }

        private TabVM(string icon, string category, BundleType? bundleType)
        {
            Icon = icon;
            Category = category;
            BundleType = bundleType;
        }

        public string Icon { get; }
        public object Image => Icon.ToImage();
        public string Category { get; }
        public BundleType? BundleType { get; }
    }
}
