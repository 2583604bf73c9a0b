namespace vspd.Utils
{
    /// <summary>
    /// Drives the activation wizard: a registration code goes to the licence server through the
    /// driver service, and the wizard shows the answer.
    /// </summary>
    public class Activator
    {
        private readonly IWizardWindow window;
        private string code;

        public Activator(IWizardWindow window)
        {
            this.window = window;
        }

        internal bool LicenseExpired => Control.Instance.GetLicense().expired;

        /// <summary>
        /// Asks for a registration code, or tells that the licence has expired.
        /// </summary>
        public void Run(object parent)
        {
            window.SetModel(LicenseExpired ? new WizardModel.Expired(this) : (WizardModel)new WizardModel.Register(this));
            window.ShowWizard(parent);
        }

        internal void Register()
        {
            window.SetModel(new WizardModel.Register(this));
        }

        internal void Activate(string code)
        {
            this.code = code;
            switch (Control.Instance.Activate(code))
            {
                case ActivationResult.Done:
                    window.SetModel(new WizardModel.Message(this, Properties.Resources.IDSA_message_success, false));
                    break;
                case ActivationResult.Offline:
                    window.SetModel(new WizardModel.Offline(this));
                    break;
                default:
                    window.SetModel(new WizardModel.Message(this, Properties.Resources.IDSA_err_wrong_code, true));
                    break;
            }
        }

        internal void Retry() => Activate(code);
    }
}
