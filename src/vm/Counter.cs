using System.Collections.Generic;

namespace vspd.vm
{
    /// <summary>
    /// Counts how many times each key was added.
    /// </summary>
    public class Counter<T>
    {
        private readonly Dictionary<T, int> counts = new Dictionary<T, int>();

        /// <summary>
        /// Returns the key's new count, so the first Add of a key gives 1.
        /// </summary>
        public int Add(T key)
        {
            counts.TryGetValue(key, out var count);
            return counts[key] = count + 1;
        }
    }
}
