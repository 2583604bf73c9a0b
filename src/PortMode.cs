namespace vspd
{
    /// <summary>
    /// Type of Port / Bundle
    /// </summary>
    public enum PortMode
    {
        /// <summary>
        /// This is not a flags enum. Each port or bundle has exactly one of these values.
        /// </summary>
        Real = 0,
        Virtual = 1,
        Shared = 2,
        Switcher = 3,
        VSPD = 4
    }
}
