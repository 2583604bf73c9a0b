/*
 * Runs bundles and ports against the service behind the one static Control, so the assembly turns
 * off parallel tests to keep them from using its state at once. The tests cover how each bundle
 * type repairs its port lists, how a pair or loopback reads its info back after saving, and how
 * shared-port permissions are sent one app at a time.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using vspd.bundle;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vspd.Tests
{
    /// <summary>
    /// The bundle model and the connection to the driver service, with the service's stand-in
    /// emptied before each test.
    /// </summary>
    public class ServiceTests
    {
        private static readonly Control Service = Control.Instance;

        public ServiceTests()
        {
            // The port ids asserted below (1, 2 and 3) count on instance numbering restarting with
            // each import.
            Assert.True(Service.Import("{}"));
        }

        /// <summary>
        /// Saves the bundle under id, then adds its In ports and Out ports one by one, failing at
        /// the first refusal, and returns the same object for UpdateInfo.
        /// </summary>
        private static T Saved<T>(T bundle, string id) where T : Bundle
        {
            bundle.Id = id;
            Assert.True(Service.SaveBundle(bundle));
            foreach (var port in bundle.In)
                Assert.True(Service.AddPort(id, Direction.In, port.Name, port.Mode));
            foreach (var port in bundle.Out)
                Assert.True(Service.AddPort(id, Direction.Out, port.Name, port.Mode));
            return bundle;
        }

        private static Port NewPort(PortMode mode, string name = null) => new Port(BundleType.Complex, false) { Mode = mode, Name = name };

        /// <summary>
        /// A port without a name shows as its mode and a bare colon, as in "VSPD:", marking a port
        /// the repair added.
        /// </summary>
        private static string Modes(List<Port> ports) => string.Join(",", ports.Select(p => p.Mode + ":" + p.Name));

        [Fact]
        public void FixInvariantsKeepsEachTypesModes()
        {
            Bundle Fixed(Bundle bundle, PortMode[] ins, PortMode[] outs)
            {
                bundle.In.AddRange(ins.Select((m, i) => NewPort(m, "I" + i)));
                bundle.Out.AddRange(outs.Select((m, i) => NewPort(m, "O" + i)));
                bundle.FixInvariants();
                return bundle;
            }

            // Pair drops its Real in-port, keeps the VSPD one and gains an unnamed VSPD out-port.
            var pair = Fixed(new Pair(), new[] { PortMode.Real, PortMode.VSPD }, new PortMode[0]);
            Assert.Equal(("VSPD:I1", "VSPD:"), (Modes(pair.In), Modes(pair.Out)));
            // Split's Virtual in-port becomes an unnamed Real one, and O0 turns Virtual.
            var split = Fixed(new split.Split(), new[] { PortMode.Virtual }, new[] { PortMode.Real, PortMode.Virtual });
            Assert.Equal(("Real:", "Virtual:O0,Virtual:O1"), (Modes(split.In), Modes(split.Out)));
            // Join keeps I0's name but makes it Real, and drops the Real out-port.
            var join = Fixed(new join.Join(), new[] { PortMode.Shared }, new[] { PortMode.Real, PortMode.Virtual });
            Assert.Equal(("Real:I0", "Virtual:O1"), (Modes(join.In), Modes(join.Out)));
            // Merge drops its Shared in-port and its only out-port.
            var merge = Fixed(new merge.Merge(), new[] { PortMode.Shared, PortMode.Virtual, PortMode.Real }, new[] { PortMode.Real });
            Assert.Equal(("Virtual:I1,Real:I2", ""), (Modes(merge.In), Modes(merge.Out)));
            // Switch gets an unnamed Switcher in-port in place of I0, and O0 turns Real.
            var @switch = Fixed(new switch_.Switch(), new[] { PortMode.Real }, new[] { PortMode.Virtual });
            Assert.Equal(("Switcher:", "Real:O0"), (Modes(@switch.In), Modes(@switch.Out)));
            var redirect = Fixed(new redirect.Redirect(), new[] { PortMode.Real, PortMode.Real }, new[] { PortMode.Shared, PortMode.Real });
            Assert.Equal(("Real:I0", "Real:O1"), (Modes(redirect.In), Modes(redirect.Out)));
            var share = Fixed(new share.Share(), new[] { PortMode.Virtual }, new[] { PortMode.Shared });
            Assert.Equal(("Real:", "Shared:O0"), (Modes(share.In), Modes(share.Out)));
            var complex = Fixed(new complex.Complex(), new[] { PortMode.VSPD, PortMode.Shared }, new[] { PortMode.Switcher, PortMode.Real });
            Assert.Equal(("Shared:I1", "Real:O1"), (Modes(complex.In), Modes(complex.Out)));
            // Loopback keeps only its VSPD in-port and drops the VSPD out-port.
            var loopback = Fixed(new loopback.Loopback(), new[] { PortMode.Real, PortMode.VSPD }, new[] { PortMode.VSPD });
            Assert.Equal(("VSPD:I1", ""), (Modes(loopback.In), Modes(loopback.Out)));
        }

        [Fact]
        public void PairInfoComesFromTheServiceAndBreakFlipsIt()
        {
            var pair = Saved(new Pair("COM1", "COM2"), "Pair#1");
            // Two ACL entries on COM2 against none on COM1; the second entry's allow is left
            // false.
            Assert.True(Service.SetPortAcl("Pair#1", Direction.Out, "COM2",
                new List<ProgramAccess> { new ProgramAccess { mask = "a.exe", allow = true }, new ProgramAccess { mask = "b.exe" } }));
            // Counters and the opening application come from an application using the port,
            // which the stand-in's state takes only by import.
            var state = JObject.Parse(Service.Export());
            var com1 = state["Bundles"][0]["In"][0];
            com1["Tx"] = 10;
            com1["Rx"] = 20;
            com1["Open"] = true;
            com1["Application"] = "term.exe";
            // Import replaces the whole state, and the ACL and ids set earlier come back in with
            // the edited export.
            Assert.True(Service.Import(state.ToString()));

            // The pane refreshes again and again; a pair without a user session stays found.
            pair.UpdateInfo();
            pair.UpdateInfo();

            var (port1, port2) = (pair.In[0], pair.Out[0]);
            Assert.Equal((1, 2), (port1.Id, port2.Id));
            Assert.Equal((10u, 20u, true, "term.exe"), (port1.Tx, port1.Rx, port1.IsOpen, port1.OpenedBy));
            // COM2 was never opened, so its counters and opener keep their defaults.
            Assert.Equal((0u, false, null), (port2.Tx, port2.IsOpen, port2.OpenedBy));
            // Each entry renders as its mask with + for allowed and - for denied.
            Assert.Equal(new[] { "a.exe+", "b.exe-" }, port2.Acl.Select(a => a.ToString()));
            Assert.Empty(port1.Acl);
            Assert.Equal(Properties.Resources.Break_Status_Conn, pair.BreakStatus);

            pair.BreakCmd.Execute(null);
            Assert.Equal(Properties.Resources.Break_Status_Broken, pair.BreakStatus);
            pair.BreakCmd.Execute(null);
            Assert.Equal(Properties.Resources.Break_Status_Conn, pair.BreakStatus);
        }

        [Fact]
        public void LoopbackInfoComesFromItsOwnPort()
        {
            // The pair takes ids 1 and 2 and has a user session, so the loopback must read id 3
            // from its own port.
            Saved(new Pair("COM8", "COM9") { User = "bob" }, "Pair#1");
            var loopback = Saved(new loopback.Loopback("COM7") { StrictBaudrate = true }, "Loopback#1");
            // Changed locally after saving, so UpdateInfo must bring back the saved true.
            loopback.StrictBaudrate = false;

            loopback.UpdateInfo();

            Assert.Equal(3, loopback.In[0].Id);
            Assert.True(loopback.StrictBaudrate);
        }

        [Fact]
        public void SharedPortPermissionsFollowTheNewSet()
        {
            Saved(new share.Share("COM5"), "Share#1");
            var shared = new Port(BundleType.Share, true) { Name = "COM5", Mode = PortMode.Shared };
            SortedDictionary<string, Permission> Perms(params (string, Permission)[] apps)
                => new SortedDictionary<string, Permission>(apps.ToDictionary(a => a.Item1, a => a.Item2));
            string InService() => JObject.Parse(Service.Export())["SharedPorts"]["COM5"].ToString(Newtonsoft.Json.Formatting.None);

            Assert.Null(shared.SavePermissions("Share#1", Direction.Out, Perms(("a", Permission.Read), ("b", Permission.Write))));
            // The second set raises a to read and write, adds c and leaves out b, which must be
            // deleted from the service.
            Assert.Null(shared.SavePermissions("Share#1", Direction.Out, Perms(("a", Permission.Read | Permission.Write), ("c", Permission.Read))));

            Assert.Equal(Perms(("a", Permission.Read | Permission.Write), ("c", Permission.Read)), shared.Permissions);
            // Read is stored as 1 and read with write as 3; b is gone.
            Assert.Equal("{\"a\":3,\"c\":1}", InService());
        }

        [Fact]
        public void RefusedPermissionStopsUnlessErrorsAreIgnored()
        {
            // No bundle Share#9 exists after the reset, so each permission is refused.
            var unknown = new Port(BundleType.Share, true) { Name = "COM6", Mode = PortMode.Shared };
            var perms = new SortedDictionary<string, Permission> { ["a"] = Permission.Read, ["b"] = Permission.Read };

            // The first app, a, is refused and its name returned, and Permissions stays empty.
            Assert.Equal("a", unknown.SavePermissions("Share#9", Direction.Out, perms));
            Assert.Empty(unknown.Permissions);

            // With ignoreError null comes back and the whole set is kept.
            Assert.Null(unknown.SavePermissions("Share#9", Direction.Out, perms, ignoreError: true));
            Assert.Equal(perms, unknown.Permissions);
        }
    }
}
