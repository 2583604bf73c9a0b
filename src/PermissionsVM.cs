using System.Collections.Generic;
using System.Linq;

namespace vspd
{
    /// <summary>
    /// The applications a shared port lets in, a row each. An application handed in that the port
    /// does not list yet gets a row of its own.
    /// </summary>
    public class PermissionsVM : RowList<PermissionsVM.App>
    {
        public PermissionsVM(SortedDictionary<string, Permission> perms, SharedPortApp app)
            : base((perms ?? new SortedDictionary<string, Permission>())
                .Select(kv => new App { Name = kv.Key, Permission = kv.Value }))
        {
            if (app != null && this.All(a => a.Name != app.Name))
                Add(new App { Name = app.Name, Permission = Permission.Read | Permission.Write });
        }

        /// <summary>
        /// A row with no application name is left out; of two rows with one name, the later wins.
        /// </summary>
        public SortedDictionary<string, Permission> ToSortedDict()
        {
            var perms = new SortedDictionary<string, Permission>();
            foreach (var app in this.Where(a => !string.IsNullOrEmpty(a.Name)))
                perms[app.Name] = app.Permission;
            return perms;
        }

        public class App : ListRow
        {
            public string Name { get; set; }
            public Permission Permission { get; set; }

            protected override string Key => Name;

            public string Error
            {
                get
                {
                    if (string.IsNullOrEmpty(Name))
                        return Properties.Resources.Error_Mask_Empty;
                    if (IsTwice)
                        return Properties.Resources.Error_Twice;
                    return null;
                }
            }
        }
    }
}
