using System.Collections.Generic;
using System.Linq;

namespace vspd
{
    public static class Bundle_EnsureOne
    {
        /// <summary>
        /// Keeps the first port of an allowed mode as the side's only port, or adds a port with
        /// no name in the first mode when the side has none.
        /// </summary>
        public static void EnsureOne(this Bundle bundle, bool isOut, params PortMode[] modes)
        {
            var ports = isOut ? bundle.Out : bundle.In;
            var port = ports.FirstOrDefault(p => modes.Contains(p.Mode))
                ?? new Port(bundle.Type, isOut) { Mode = modes[0] };
            ports.Clear();
            ports.Add(port);
        }

        /// <summary>
        /// Drops the ports whose mode is not allowed.
        /// </summary>
        public static void EnsureMany(this Bundle bundle, bool isOut, params PortMode[] modes)
        {
            (isOut ? bundle.Out : bundle.In).RemoveAll(p => !modes.Contains(p.Mode));
        }

        public static void EnsureMode(this List<Port> ports, PortMode mode)
        {
            foreach (var port in ports)
                port.Mode = mode;
        }
    }
}
