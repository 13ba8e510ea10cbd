// Stand-in for the MacAddressVendorLookup library: reads a vendor table into memory.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace MacAddressVendorLookup
{
    /// <summary>Holds a vendor table read from a stream of "prefix&lt;TAB&gt;organisation" lines.</summary>
    public class MacVendorBinaryReader
    {
        private readonly Dictionary<string, MacVendorInfo> _vendors = new Dictionary<string, MacVendorInfo>();

        /// <summary>Vendors by prefix (upper-case hex digits, no separators).</summary>
        public IReadOnlyDictionary<string, MacVendorInfo> Vendors => _vendors;

        /// <summary>Reads the table; lines that are empty or start with '#' are skipped.</summary>
        public async Task Init(Stream stream)
        {
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = await reader.ReadLineAsync().ConfigureAwait(false)) != null)
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length < 2 || line.StartsWith("#"))
                    {
                        continue;
                    }

                    string prefix = parts[0].Replace(":", "").Replace("-", "").Trim().ToUpperInvariant();
                    _vendors[prefix] = new MacVendorInfo(prefix, parts[1].Trim());
                }
            }
        }
    }
}
