using System.Windows;
using Eltima;

namespace vspd.wiring
{
    /// <summary>
    /// Two virtual ports joined to each other, and the wiring of their signal lines: which lines of
    /// the other side each side's DTR and RTS drive.
    /// </summary>
    public abstract class PairBase : Bundle
    {
        protected PairBase()
        {
            BreakCmd = new Command(_ => OnBreak(), null);
            SetBreakStatus(false);
        }

        protected PairBase(string com1, string com2) : this()
        {
            In.Add(new Port(Type, false) { Name = com1, Mode = PortMode.VSPD });
            Out.Add(new Port(Type, true) { Name = com2, Mode = PortMode.VSPD });
        }

        public override BundleType Type => BundleType.Pair;

        public override FrameworkElement CreateInfoPane() => new pair.InfoPane();

        /// <summary>
        /// The standard wiring of a null-modem cable: DTR drives DSR and DCD, RTS drives CTS.
        /// </summary>
        public SignalLine DTR { get; set; } = SignalLine.DSR | SignalLine.DCD;
        public SignalLine RTS { get; set; } = SignalLine.CTS;

        /// <summary>
        /// The wiring as one number: DTR's lines in the low byte, RTS's in the next.
        /// </summary>
        public override int? Wiring => ToWiring(DTR, RTS);

        public static int ToWiring(SignalLine dtr, SignalLine rts) => (int)dtr | (int)rts << 8;

        protected string Com1 => In[0].Name;

        protected bool IsBroken { get; set; }

        public string BreakStatus { get; private set; }
        public string BreakButton { get; private set; }
        public Command BreakCmd { get; }

        protected void SetBreakStatus(bool broken)
        {
            BreakStatus = broken ? Properties.Resources.Break_Status_Broken : Properties.Resources.Break_Status_Conn;
            BreakButton = broken ? Properties.Resources.Break_Restore_Btn : Properties.Resources.Break_Break_Btn;
            OnPropertiesChanged(nameof(BreakStatus), nameof(BreakButton));
        }

        /// <summary>
        /// Breaks the connection of the two ports, or restores it.
        /// </summary>
        protected abstract void OnBreak();
    }
}
