// Stand-in for the MacAddressVendorLookup library's shipped vendor table: a few address prefixes of
// camera and sensor makers, one "prefix<TAB>organisation" a line.
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace MacAddressVendorLookup
{
    /// <summary>The vendor table shipped with the library.</summary>
    public static class ManufBinResource
    {
        private const string Table =
            "00:40:8C\tAxis Communications AB\n" +
            "AC:CC:8E\tAxis Communications AB\n" +
            "B8:A4:4F\tAxis Communications AB\n" +
            "00:03:C5\tMobotix AG\n" +
            "00:02:D1\tVivotek Inc\n" +
            "00:09:18\tSamsung Techwin\n" +
            "00:04:63\tBosch Security Systems\n" +
            "28:57:BE\tHangzhou Hikvision Digital Technology\n" +
            "C0:56:E3\tHangzhou Hikvision Digital Technology\n" +
            "3C:EF:8C\tZhejiang Dahua Technology\n" +
            "90:02:A9\tZhejiang Dahua Technology\n";

        /// <summary>Opens the table (from memory; no network).</summary>
        public static Task<Stream> GetStream()
        {
            return Task.FromResult<Stream>(new MemoryStream(Encoding.UTF8.GetBytes(Table)));
        }
    }
}
