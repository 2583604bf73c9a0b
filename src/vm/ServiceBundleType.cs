namespace vspd.vm
{
    /// <summary>
    /// The driver service numbers bundle types as BundleType does; a number it does not define
    /// stays an undefined BundleType.
    /// </summary>
    public static class ServiceBundleType
    {
        public static BundleType ToBundleType(int type) => (BundleType)type;
    }
}
