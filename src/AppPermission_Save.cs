/*
 * Brings a port's stored permission map in line with a requested map, one application at a time,
 * through Control.Instance.SetSharePermission, and updates port.Permissions after each call. It
 * returns the first application whose call failed, or null. After such an early return the map
 * already holds the earlier changes. With ignoreError set, failures are passed over, the map is
 * still updated and null is returned.
 */
using System.Collections.Generic;
using System.Linq;

namespace vspd
{
    public static class AppPermission_Save
    {
        public static string SavePermissions(this Port port, string id, Direction dir, SortedDictionary<string, Permission> newPerms, bool ignoreError = false) //null if success or error
        {
            string SetPermission(string app, Permission perm)
            {
                if (!Control.Instance.SetSharePermission(id, dir, port.Name, app, (int)perm))
                    return app;
                return null;
            }

            if (port.Permissions == null)
                port.Permissions = new SortedDictionary<string, Permission>();
            if (newPerms == null)
                newPerms = new SortedDictionary<string, Permission>();
            // Copied because handled keys are removed from it below, so the caller's dictionary
            // stays untouched.
            newPerms = new SortedDictionary<string, Permission>(newPerms);
            string error = null;
            // ToList snapshots the entries, so keys can be removed or reassigned in
            // port.Permissions inside the loop.
            foreach (var oldKV in port.Permissions.ToList())
            {
                Permission perm;
                if (!newPerms.TryGetValue(oldKV.Key, out perm))
                {
                    if ((error = SetPermission(oldKV.Key, Permission.Delete)) != null)
                    {
                        if (!ignoreError)
                            return error;
                    }
                    port.Permissions.Remove(oldKV.Key);
                    continue;
                }
                if (oldKV.Value != perm)
                {
                    if ((error = SetPermission(oldKV.Key, perm)) != null)
                    {
                        if (!ignoreError)
                            return error;
                    }
                    port.Permissions[oldKV.Key] = perm;
                }
                // Only apps missing from the old map are left for the next loop. For example, old
                // {a, b} and new {b, c} gives: a deleted, b kept or changed, c added.
                newPerms.Remove(oldKV.Key);
            }
            foreach (var kv in newPerms)
            {
                if ((error = SetPermission(kv.Key, kv.Value)) != null)
                {
                    if (!ignoreError)
                        return error;
                }
                port.Permissions.Add(kv.Key, kv.Value);
            }
            return null;
        }
    }
}
