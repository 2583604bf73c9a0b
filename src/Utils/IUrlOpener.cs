/*
 * Lets wizard code open the purchase and change-HID pages.
 */
namespace vspd.Utils
{
    public interface IUrlOpener
    {
        void OpenPurchaseUrl();

        void OpenChangeHidUrl();
    }
}
