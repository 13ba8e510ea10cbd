using System.Globalization;
using System.Threading;
using ManagementToolbox.Providers.Utils;
using Xunit;

namespace ManagementToolbox.Tests.Providers
{
    /// <summary>
    /// Storage sizes as the storage views show them (binary steps, shown with the decimal suffixes).
    /// </summary>
    public class StringFormatProviderTests
    {
        public StringFormatProviderTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void BytesAreShownInTheLargestWholeUnit()
        {
            Assert.Equal("512 B", 512L.GetBytesReadable());
            Assert.Equal("1.5 kB", 1536L.GetBytesReadable());
            Assert.Equal("3 GB", (3L << 30).GetBytesReadable());
        }

        [Fact]
        public void GigabyteFigureConvertsOtherUnitsToGigabytes()
        {
            Assert.Equal("2000 ", (2L << 40).GetBytesReadableGb());
        }
    }
}
