/*
 * Names the bundle kinds, from pair and split to loopback.
 */
namespace vspd
{
    public enum BundleType
    {
        Pair,
        Split,
        Join,
        Merge,
        Switch,
        Redirect,
        Share,
        Complex,
        Loopback
    }
}
