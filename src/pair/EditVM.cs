using System;
using System.Collections.Generic;
using System.Linq;
using Eltima;
using vspd.vm;
using vspd.wiring;

namespace vspd.pair
{
    /// <summary>
    /// Edits a pair: its two VSPD ports, which may not be the same, its user session and the
    /// wiring of its signal lines. The wirings handed in are those the bundles use, offered as
    /// ready choices.
    /// </summary>
    internal class EditVM : VspdBundleEditorVM<Pair, EditPane>
    {
        private SignalLine dtr;
        private SignalLine rts;

        public EditVM(Pair model, BusyPorts busyPorts, HashSet<int> wirings)
            : base(model, busyPorts, Properties.Resources.Pair_Edit_Hint)
        {
            Out = new PortVM.Vspd(busyPorts, model.Out[0]);
            ConfigureOutCmd = new Command(_ => Out.Configure(), null);
            UserSession = !string.IsNullOrEmpty(model.User);
            dtr = model.DTR;
            rts = model.RTS;
            Wirings = wirings.OrderBy(w => w).ToList();
        }

        public PortVM.Vspd Out { get; }
        public Command ConfigureOutCmd { get; }

        /// <summary>
        /// Whether the pair's ports belong to this user's session only; a null or empty user is none.
        /// </summary>
        public bool UserSession { get; set; }

        public SignalLine DTR
        {
            get => dtr;
            set
            {
                if (SetField(ref dtr, value, nameof(DTR)))
                    OnPropertyChanged(nameof(Wiring));
            }
        }

        public SignalLine RTS
        {
            get => rts;
            set
            {
                if (SetField(ref rts, value, nameof(RTS)))
                    OnPropertyChanged(nameof(Wiring));
            }
        }

        public List<int> Wirings { get; }

        public int Wiring
        {
            get => PairBase.ToWiring(DTR, RTS);
            set
            {
                DTR = (SignalLine)(value & 0xFF);
                RTS = (SignalLine)(value >> 8);
            }
        }

        public override bool CanEmulateBaudrate => true;

        protected override string GeneratedName => string.Join("-", In.Name, Out.Name);

        protected override IEnumerable<PortVM> GetOutputs()
        {
            yield return Out;
        }

        protected override void SaveValues()
        {
            base.SaveValues();
            model.User = !UserSession ? null : string.IsNullOrEmpty(model.User) ? Environment.UserName : model.User;
            model.DTR = DTR;
            model.RTS = RTS;
        }

        /// <summary>
        /// Rejects the save before any port is touched when both ports have one name.
        /// </summary>
        protected override string SavePorts()
            => In.Name == Out.Name ? Properties.Resources.Pair_Error_Itself : base.SavePorts();
    }
}
