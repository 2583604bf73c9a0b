/*
 * Abstracts the wizard window so WizardModel can drive it without WPF types.
 */
namespace vspd.Utils
{
    public interface IWizardWindow : IUrlOpener
    {
        void ShowWizard(object parent);

        Activator Activator { get; }

        string RegCode { get; }

        void Hide();

        void SetModel(WizardModel model);
    }
}
