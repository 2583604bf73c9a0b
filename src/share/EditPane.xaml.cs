/*
 * Provides the editor for a share bundle, where one real port appears as the input and, under the
 * same name, as a shared output. The edit control takes its validation result from its Apps
 * element. The view model exposes only the input port and an application-permissions list built
 * from the output port's permissions and an optional app. When the port is renamed, saving deletes
 * and re-adds both ports under the new name before it writes the input config and the permissions.
 * Rollback reverses a rename by using the backed-up input name.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace vspd.share
{
    public partial class EditPane : UserControl, IPortEditorValidator
    {
        public EditPane() => InitializeComponent();

        public string GetError() => Apps.GetError();
    }

    public class EditVM : BundleEditorVM<Share, EditPane>
    {
        public EditVM(Share share, vm.BusyPorts busyPorts, SharedPortApp app = null) : base(share, 
            Properties.Resources.Share_Edit_Hint)
        {
            Com1 = new PortVM.Real(busyPorts, share.In.FirstOrDefault())
            {
                EnablePermissions = false,
            };
            Permissions = new PermissionsVM(share.Out.FirstOrDefault()?.Permissions, app);
        }

        public PortVM.Real Com1 { get; }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetInputs()
        {
            yield return Com1;
        }

        protected override System.Collections.Generic.IEnumerable<PortVM> GetOutputs() => 
            Enumerable.Empty<PortVM>();

        protected override string GeneratedName =>
            string.Format(Properties.Resources.Share_OldName, model.In[0].Name);

        public PermissionsVM Permissions { get; }

        protected override string SavePorts()
        {
            RemovePhonySinglePort(false);
            RemovePhonySinglePort(true);

            string newName = Com1.Name;
            // A rename is detected by comparing the edited name with the stored input name; for
            // example, COM3 edited to COM4 recreates both ports.
            bool renamed = newName != model.In[0].Name;
            if (renamed)
            {
                // ports in sharing: remove and recreate both ports
                DelPort(model.Id, Direction.In, model.In[0]);
                DelPort(model.Id, Direction.Out, model.Out[0]);
                // Names are cleared so that if a re-add below fails, the model keeps no stale port
                // name.
                model.In[0].Name = model.Out[0].Name = null;

                // On failure the error text is returned at once, and the output port, config and
                // permissions are skipped.
                if (!AddPort(Direction.In, newName, Com1.Type))
                    return string.Format(Properties.Resources.Share_Error_Real, newName);
                // new real port is correctly configured, we can save new name and main port
                model.In[0].Name = newName;
                // InMain is updated only when setting the main port succeeds; the same rule
                // applies to OutMain below.
                if (Control.Instance.SetMainPort(model.Id, Direction.In, newName))
                    model.InMain = newName;

                if (!AddPort(Direction.Out, newName, PortMode.Shared))
                    return string.Format(Properties.Resources.Share_Error_Shared, newName);
                model.Out[0].Name = newName;
                if (Control.Instance.SetMainPort(model.Id, Direction.Out, newName))
                    model.OutMain = newName;
            }

            // Runs whether or not a rename happened, and passes along whether the ports were
            // recreated.
            SaveConfig(Direction.In, Com1, model.In[0], renamed);

            // Permissions are saved only when the input config left no error; a permission failure
            // is reported on Com1 while the method still returns null.
            if (Com1.Error == null)
            {
                var e = AppPermission_Save.SavePermissions(model.Out[0], model.Id, Direction.Out, 
                                                           Permissions.ToSortedDict(), false);
                if (e != null)
                    Com1.ConfigurationError = 
                        string.Format(Properties.Resources.Share_Error_SetPermission, e);
            }
            return null;
        }

        protected override void RollbackPorts()
        {
            // The pre-edit name comes from the first backed-up input port.
            string com = insBackup[0].Name;

            string ResetMain(Direction dir)
            {
                // Returns null when setting the main port fails, so InMain or OutMain is cleared
                // rather than left with the wrong name.
                if (!Control.Instance.SetMainPort(model.Id, dir, com))
                    return null;
                return com;
            }

            // A mismatch means the ports were renamed, so both are recreated under the old name;
            // if a re-add fails, that side's name is left null.
            bool renamed = com != model.In[0].Name;
            if (renamed)
            {
                DelPort(model.Id, Direction.In, model.In[0]);
                DelPort(model.Id, Direction.Out, model.Out[0]);
                model.In[0].Name = AddPort(Direction.In, com, PortMode.Real) ? com : null;
                model.Out[0].Name = AddPort(Direction.Out, com, PortMode.Shared) ? com : null;
                model.InMain = ResetMain(Direction.In);
                model.OutMain = ResetMain(Direction.Out);
            }

            insBackup[0].SaveConfig(model.Id, Direction.In, model.In[0], renamed);
            // Only the permissions are restored for the output port.
            outsBackup[0].SaveConfig(model.Id, Direction.Out, model.Out[0], permissionsOnly: true);
        }
    }
}
