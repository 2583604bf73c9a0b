/*
 * Maps a port mode to a short suffix and builds the port icon file name from it, which
 * Eltima.String_ToImage.ToImage turns into the returned object.
 */
using System;

namespace vspd
{
    public static class PortMode_GetIconSuffix
    {
        internal static string GetIconSuffix(this PortMode mode)
        {
            switch (mode)
            {
                case PortMode.Real:
                    return "real";
                case PortMode.Virtual:
                    return "virtual";
                case PortMode.Shared:
                    return "shared";
                case PortMode.Switcher:
                    return "switch";
                case PortMode.VSPD:
                    return "vspd";
                default:
                    return null;
            }
        }

        internal static Object ToIcon(this PortMode mode, bool starred = false)
        {
            // For example, a starred Shared mode gives "port-star-shared.png". An unlisted mode
            // gives a null suffix, so the name ends in "-.png".
            return Eltima.String_ToImage.ToImage("port" + (starred ? "-star" : "") + "-" + mode.GetIconSuffix() + ".png");
        }
    }
}
