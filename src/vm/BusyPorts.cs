using System.Collections.Generic;
using System.Linq;

namespace vspd.vm
{
    /// <summary>
    /// The port names that a bundle being edited may not take.
    /// </summary>
    public class BusyPorts
    {
        public IEnumerable<string> ports = Enumerable.Empty<string>();

        /// <summary>
        /// COM1 to COM256 less the busy names, in order.
        /// </summary>
        public IEnumerable<string> EnumFreePorts()
            => Enumerable.Range(1, 256).Select(i => "COM" + i).Except(ports);
    }
}
