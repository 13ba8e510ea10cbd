// Stand-in for the MacAddressVendorLookup library: the vendor of one address prefix.
namespace MacAddressVendorLookup
{
    /// <summary>The organisation that owns a MAC address prefix.</summary>
    public class MacVendorInfo
    {
        public MacVendorInfo(string prefix, string organization)
        {
            Prefix = prefix;
            Organization = organization;
        }

        /// <summary>The prefix, as upper-case hex digits without separators.</summary>
        public string Prefix { get; }

        /// <summary>The organisation's name.</summary>
        public string Organization { get; }
    }
}
