/*
 * Runs the hardware add form's address scan over a small loopback range and checks each address
 * found. A new HardwareSite is made for each test and disposed afterwards.
 */
using System;
using ManagementToolbox.Views;
using ManagementToolbox.Tests.Support;
using Xunit;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>The address scan pings each address of the range on this machine.</summary>
    [Collection("SiteStore")]
    public class AddressScanTests : IDisposable
    {
        /// <summary>
        /// Created again for every test, because xUnit makes a new class instance for each test.
        /// </summary>
        private readonly HardwareSite _site = new HardwareSite();

        public void Dispose() => _site.Dispose();

        [Fact]
        public void EveryAnsweringAddressOfTheRangeIsListed()
        {
            WinFormsThread.Run(_ =>
            {
                using (var form = new HardwareAddForm())
                {
                    form.Initialize(_site.SiteId, _site.Controller);
                    // The range is inclusive and lies on loopback, so all three addresses answer
                    // on this machine.
                    var found = form.Scan("127.0.0.90", "127.0.0.92", "admin", "halo");

                    Assert.Equal(new[] { "127.0.0.90", "127.0.0.91", "127.0.0.92" }, found.ConvertAll(m => m.IpAddress));
                    // Each result carries the user name passed to the scan.
                    Assert.All(found, m => Assert.Equal("admin", m.Username));
                }
            });
        }
    }
}
