using System;
using System.Linq;
using ManagementToolbox.Tests.Support;
using SiteStore;
using TaltaVo.Models;
using Xunit;

namespace ManagementToolbox.Tests.Service
{
    /// <summary>
    /// The management service as a login and the site's data reach it: the REST address comes from the service, and
    /// the device groups and hardware come through it.
    /// </summary>
    [Collection("SiteStore")]
    public class ManagementServiceTests : IDisposable
    {
        private const int RestPort = 8443;
        private readonly SiteFixture _site;

        public ManagementServiceTests()
        {
            // The site's service announces a REST port of its own before the login asks for it.
            _site = new SiteFixture(container => Store.Write(data => data.SiteById(SiteFixture.MainSiteId).Records["TorneTroPort"] = RestPort));
        }

        public void Dispose() => _site.Dispose();

        [Fact]
        public void LoginTakesTheRestAddressFromTheServiceAndTheSiteDataComesThroughIt()
        {
            Assert.Equal(new Uri($"http://localhost:{RestPort}/api/v1"), _site.Login.TorneTroUri);

            _site.Data.GetDeviceGroups(_site.SiteId, new FilterRequest());
            _site.LoadDevices();

            int storedGroups = Store.Read(data => data.SiteById(SiteFixture.MainSiteId).AllGroups.Count());
            int storedHardware = Store.Read(data => data.SiteById(SiteFixture.MainSiteId).AllHardware.Count());
            Assert.Equal(storedGroups, _site.Site.Groups.Count);
            Assert.Equal(storedHardware, _site.Site.Devices.Select(d => d.HardwareId).Distinct().Count());
        }
    }
}
