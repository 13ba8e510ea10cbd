// Stand-in for the MacAddressVendorLookup library: finds the vendor of a MAC address.
using System.Linq;
using System.Net.NetworkInformation;

namespace MacAddressVendorLookup
{
    /// <summary>Matches addresses against a loaded vendor table, longest prefix first.</summary>
    public class AddressMatcher
    {
        private readonly MacVendorBinaryReader _reader;

        public AddressMatcher(MacVendorBinaryReader reader)
        {
            _reader = reader;
        }

        /// <summary>The vendor of the address, or null when no prefix of the table matches.</summary>
        public MacVendorInfo FindInfo(PhysicalAddress address)
        {
            string hex = address.ToString();
            return _reader.Vendors.Values
                .Where(v => hex.StartsWith(v.Prefix))
                .OrderByDescending(v => v.Prefix.Length)
                .FirstOrDefault();
        }
    }
}
