/*
 * Represents a pair of virtual ports kept in step with the driver through Control.Instance.
 * UpdateInfo fills in missing port ids by name, then queries the pair by Com1 and hands the result
 * to both ends, along with the strict-baudrate flag, the session string and the break state.
 * OnBreak toggles the break and refreshes on success.
 */
#pragma warning disable 1591

using System.Runtime.InteropServices;
using Microsoft.Win32;
using vspd.vm;
using vspd.wiring;

namespace vspd
{
    public class Pair : PairBase
    {
        public Pair() : base() {}
        public Pair(string com1,  string com2) : base(com1, com2) {}

        public override void UpdateInfo()
        {
            var inPort  = In [0];
            var outPort = Out[0];

            // An id of -1 means the end is not yet matched, so both ends are looked up in one
            // pass.
            if (inPort.Id == -1 || outPort.Id == -1)
            {
                foreach (var p in Control.Instance.ListVirtualPorts())
                {
                    // Ports from other user sessions are skipped, so equal names in different
                    // sessions are not confused.
                    if (p.UserSession != User) continue;
                    if (p.Name == inPort .Name) inPort .Id = (int)p.Id;
                    else if (p.Name == outPort.Name) outPort.Id = (int)p.Id;
                }
            }

            Control.Instance.QueryPair(Com1, User, (ptr, p3) =>
            {
                inPort .UpdateVirtualPort(ptr, p3);
                outPort.UpdateVirtualPort(ptr, p3);

                StrictBaudrate = p3.State.HasFlag(Status.StrictBaudrate);
                // A zero offset means no session string; otherwise a UTF-16 string is read at that
                // offset from ptr.
                User           = p3.UserSessionOffset != 0 ? Marshal.PtrToStringUni(ptr + p3.UserSessionOffset) : string.Empty;

                bool brk = p3.State.HasFlag(Status.Break);
                // SetBreakStatus runs only when the break state changes.
                if (IsBroken != brk)
                {
                    IsBroken = brk;
                    SetBreakStatus(brk);
                }
            });
        }

        public override void FixInvariants()
        {
            this.EnsureOne(false, PortMode.VSPD);
            this.EnsureOne(true , PortMode.VSPD);
        }

        protected override void OnBreak()
        {
            if (Control.Instance.SetBreak(Com1, User, !IsBroken)) UpdateInfo();
        }

        public override IBundleEditorVM CreateEditVM(MainWindowVM mainVM, object arg)
        {
            return new pair.EditVM(this, mainVM.GetBusyPorts(this), mainVM.Wirings);
        }

        public override void LoadExtraSettings(RegistryKey rk)
        {
            // Missing values leave DTR and RTS unchanged.
            var dtr = (int?)rk.GetValue("DTR");
            if (dtr != null) DTR = (SignalLine)dtr;
            var rts = (int?)rk.GetValue("RTS");
            if (rts != null) RTS = (SignalLine)rts;
        }
    };
}
