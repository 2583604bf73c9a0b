/*
 * Checks the editors' view models against plain lists: port names against busy ports and against
 * each other, the free name a new port takes, the modes each list lets a port switch to, and how
 * the ACL and permission tables flag bad rows and what they save.
 */
using System.Collections.Generic;
using System.Linq;
using vspd.bundle;
using vspd.vm;
using Xunit;
using R = vspd.Properties.Resources;

namespace vspd.Tests
{
    /// <summary>
    /// The rules of the editors' view models that load without WPF.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// COM1 and COM3 count as taken: a port named either gets Error_PortUsed, and a new port
        /// skips them.
        /// </summary>
        private static readonly BusyPorts Busy = new BusyPorts { ports = new[] { "COM1", "COM3" } };

        private static Port NewPort(string name) => new Port(BundleType.Split, true) { Name = name, Mode = PortMode.Virtual };

        [Fact]
        public void PortNamesAreChecked()
        {
            string Error(string name) => new PortVM.Real(Busy, NewPort(name)).Error;

            Assert.Equal(R.Error_PortNameEmpty, Error(""));
            Assert.Equal(R.Error_PortWrongChar, Error("COM 4"));
            Assert.Equal(R.Error_PortWrongChar, Error("CO:M4"));
            Assert.Equal(R.Error_PortUsed, Error("COM3"));
            Assert.Null(Error("COM4"));

            // Errors are rechecked across the list: renaming the second port to COM4 flags both
            // rows, and removing one row clears the other.
            var list = new PortVM.VirtualPortList(new List<Port> { NewPort("COM4"), NewPort("COM5") }, Busy);
            list[1].Name = "COM4";
            Assert.Equal(new[] { R.Error_Twice, R.Error_Twice }, list.Select(p => p.Error));
            list.RemoveCmd.Execute(list[0]);
            Assert.Null(list.Single().Error);

            // An error set from outside shows through Error once the name itself is valid.
            list[0].ConfigurationError = "refused";
            Assert.Equal("refused", list[0].Error);
        }

        [Fact]
        public void AddedPortTakesTheFirstFreeName()
        {
            // With COM2 in the list and COM1 and COM3 busy, the added port is named COM4.
            var list = new PortVM.RealPortList(Busy, new List<Port> { NewPort("COM2") });

            list.AddCmd.Execute(null);

            Assert.Equal(new[] { "COM2", "COM4" }, list.Select(p => p.Name));
            Assert.Equal(PortMode.Real, list[1].Type);
        }

        [Fact]
        public void PortModeSwitchesOnlyAmongAllowedModes()
        {
            // The merge list adds a Virtual port and accepts a switch to Real but ignores one to
            // Shared, while the VRS list accepts Shared.
            var merge = new PortVM.VRPortList(new List<Port>(), Busy, true);
            merge.AddCmd.Execute(null);
            var port = merge[0];
            Assert.Equal(PortMode.Virtual, port.Type);

            port.SwitchMode("Shared");
            Assert.Equal(PortMode.Virtual, port.Type);
            port.SwitchMode(PortComboMode.Real);
            Assert.Equal(PortMode.Real, port.Type);

            var complex = new PortVM.VRSPortList(new List<Port> { NewPort("COM4") }, Busy);
            complex[0].SwitchMode("Shared");
            Assert.Equal(PortMode.Shared, complex[0].Type);
        }

        private class Acl : AclVM
        {
            public Acl(List<ProgramAccess> programs, System.Action<List<ProgramAccess>> saver) : base(programs, saver) { }

            public new void Save() => base.Save();
        }

        [Fact]
        public void AclRowsAreCheckedAndSaved()
        {
            List<ProgramAccess> saved = null;
            // The rows are the list's denied a.exe, an empty mask, a mask one character over
            // MaxMask, a second a.exe, and a mask exactly MaxMask long, which passes.
            var acl = new Acl(new List<ProgramAccess> { new ProgramAccess { mask = "a.exe", allow = false } }, s => saved = s);
            acl.Acl.Add(new AclVM.Program { Mask = "" });
            acl.Acl.Add(new AclVM.Program { Mask = new string('x', AclVM.MaxMask + 1) });
            acl.Acl.Add(new AclVM.Program { Mask = "a.exe" });
            acl.Acl.Add(new AclVM.Program { Mask = new string('y', AclVM.MaxMask) });

            Assert.Equal(new[] { R.Error_Twice, R.Error_Mask_Empty, R.Error_Mask_TooLong, R.Error_Twice, null },
                acl.Acl.Select(p => p.Error));

            // Rows are removed from the highest index down so each index still names the intended
            // row, leaving the two valid masks.
            acl.Acl.RemoveAt(3);
            acl.Acl.RemoveAt(2);
            acl.Acl.RemoveAt(1);
            acl.Acl[0].Allow = true;
            acl.Save();
            // The row added with only a mask saves as allowed, shown by its trailing plus.
            Assert.Equal(new[] { "a.exe+", new string('y', AclVM.MaxMask) + "+" }, saved.Select(p => p.ToString()));
        }

        [Fact]
        public void PermissionRowsAreCheckedAndSavedAsASet()
        {
            var perms = new PermissionsVM(new SortedDictionary<string, Permission> { ["b"] = Permission.Read },
                new SharedPortApp { Name = "a" });
            // Existing entries come first and the given app is appended with read and write.
            Assert.Equal(new[] { "b", "a" }, perms.Select(p => p.Name));
            Assert.Equal(Permission.Read | Permission.Write, perms[1].Permission);

            perms.Add(new PermissionsVM.App { Name = "b", Permission = Permission.Write });
            perms.Add(new PermissionsVM.App());
            Assert.Equal(new[] { R.Error_Twice, null, R.Error_Twice, R.Error_Mask_Empty }, perms.Select(p => p.Error));

            // The later b row wins with Write, and the unnamed row is left out.
            Assert.Equal(new SortedDictionary<string, Permission> { ["a"] = Permission.Read | Permission.Write, ["b"] = Permission.Write },
                perms.ToSortedDict());
        }
    }
}
