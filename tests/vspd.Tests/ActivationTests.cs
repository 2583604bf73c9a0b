/*
 * Drives the activator through a window that only records what is done to it, and checks that a
 * typed registration code is refused. The register page gives way to a message page titled with
 * the wrong-code text, and the program stays non-Pro. The message's buttons then open the purchase
 * page and hide the window.
 */
using vspd.Utils;
using Xunit;

namespace vspd.Tests
{
    public class ActivationTests
    {
        /// <summary>
        /// The wizard window as the activator drives it: it keeps the page it was given and the
        /// code typed into it.
        /// </summary>
        private class Wizard : IWizardWindow
        {
            public WizardModel Model;
            public bool Shown;
            public bool Hidden;
            public bool PurchaseOpened;

            public string RegCode { get; set; }
            public Utils.Activator Activator => null;
            public void ShowWizard(object parent) => Shown = true;
            public void Hide() => Hidden = true;
            public void SetModel(WizardModel model) => Model = model;
            public void OpenPurchaseUrl() => PurchaseOpened = true;
            public void OpenChangeHidUrl() { }
        }

        [Fact]
        public void RegistrationCodeIsRefusedAndTheLicenceStaysDemo()
        {
            var wizard = new Wizard();
            // Run gets no parent window; the fake only notes that ShowWizard was called.
            new Utils.Activator(wizard).Run(null);
            Assert.True(wizard.Shown);
            Assert.IsType<WizardModel.Register>(wizard.Model);
            Assert.False(wizard.Model.IsDefaultButtonEnabled);

            wizard.RegCode = "ABCD-1234";
            wizard.Model.OnDefaultButtonClick(wizard);

            Assert.IsType<WizardModel.Message>(wizard.Model);
            Assert.Equal(Properties.Resources.IDSA_err_wrong_code, wizard.Model.GetTitle(wizard));
            Assert.False(Control.Instance.IsPro);
            Assert.False(wizard.Model.ExitOnClose);

            // On the message page the third button opens the purchase page and the default button
            // hides the window.
            wizard.Model.OnThirdButtonClick(wizard);
            Assert.True(wizard.PurchaseOpened);
            wizard.Model.OnDefaultButtonClick(wizard);
            Assert.True(wizard.Hidden);
        }
    }
}
