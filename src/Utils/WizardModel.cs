using System.Windows;

namespace vspd.Utils
{
    /// <summary>
    /// A page of the activation wizard: its title, its three buttons and what they do. A null
    /// button text leaves the button blank.
    /// </summary>
    public abstract class WizardModel
    {
        protected readonly Activator activator;

        protected WizardModel(Activator activator)
        {
            this.activator = activator;
        }

        public abstract string GetTitle(IWizardWindow window);

        public virtual string DefaultButton => Properties.Resources.IDSA_btn_ok;
        public virtual string SecondButton => null;
        public virtual string ThirdButton => null;

        public virtual bool IsDefaultButtonEnabled => true;

        /// <summary>
        /// While the licence is expired, closing the wizard ends the program.
        /// </summary>
        public bool ExitOnClose => activator.LicenseExpired;

        public virtual void OnDefaultButtonClick(IWizardWindow window) => Close(window);
        public virtual void OnSecondButtonClick(IWizardWindow window) => Close(window);
        /// <summary>
        /// Every page that has a third button offers to order a licence with it.
        /// </summary>
        public void OnThirdButtonClick(IWizardWindow window)
        {
            if (ThirdButton != null)
                window.OpenPurchaseUrl();
        }

        /// <summary>
        /// Hiding raises no Closed event, so an expired licence ends the program here instead.
        /// </summary>
        protected void Close(IWizardWindow window)
        {
            if (ExitOnClose)
                Exit();
            else
                window.Hide();
        }

        public void Exit()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The answer of the licence server; a refusal offers to order a licence.
        /// </summary>
        public class Message : WizardModel
        {
            private readonly string text;
            private readonly bool refused;

            public Message(Activator activator, string text, bool refused) : base(activator)
            {
                this.text = text;
                this.refused = refused;
            }

            public override string GetTitle(IWizardWindow window) => text;
            public override string ThirdButton => refused ? Properties.Resources.IDSA_btn_ordernow : null;
        }

        /// <summary>
        /// Asks for a registration code; the default button stays off until one is entered.
        /// </summary>
        public class Register : WizardModel
        {
            public Register(Activator activator) : base(activator) { }

            public override string GetTitle(IWizardWindow window) => Properties.Resources.IDSA_enter_code;
            public override string DefaultButton => Properties.Resources.IDSA_btn_activate;
            public override string SecondButton => Properties.Resources.Alert_Btn_Cancel;
            public override string ThirdButton => Properties.Resources.IDSA_btn_ordernow;
            public override bool IsDefaultButtonEnabled => false;
            public override void OnDefaultButtonClick(IWizardWindow window) => activator.Activate(window.RegCode);
        }

        /// <summary>
        /// The licence has run out: the program ends with the wizard unless a code is accepted.
        /// </summary>
        public class Expired : WizardModel
        {
            public Expired(Activator activator) : base(activator) { }

            public override string GetTitle(IWizardWindow window) => Properties.Resources.IDSA_expired;
            public override string DefaultButton => Properties.Resources.IDSA_btn_activate;
            public override string SecondButton => Properties.Resources.IDSA_exit;
            public override string ThirdButton => Properties.Resources.IDSA_btn_ordernow;
            public override void OnDefaultButtonClick(IWizardWindow window) => activator.Register();
        }

        /// <summary>
        /// The licence server could not be reached: try the same code again.
        /// </summary>
        public class Offline : WizardModel
        {
            public Offline(Activator activator) : base(activator) { }

            public override string GetTitle(IWizardWindow window) => Properties.Resources.IDSA_msg_nolink;
            public override string DefaultButton => Properties.Resources.IDSA_btn_tryagain;
            public override string SecondButton => Properties.Resources.Alert_Btn_Cancel;
            public override void OnDefaultButtonClick(IWizardWindow window) => activator.Retry();
        }
    }
}
