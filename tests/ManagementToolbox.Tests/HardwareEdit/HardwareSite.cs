/*
 * Test fixture for a logged-in site with its devices loaded. It replaces the driver configuration
 * with a fixed singleton and builds Site.Hardware with one entry per distinct HardwareId, named
 * after the first device of that group. It also exposes container services.
 */
using System.Collections.Generic;
using System.Linq;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Managers.Connector;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Tests.Support;
using TaltaVo.Models;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>The logged-in stand-in main site with its devices loaded, and the program's hardware controller.</summary>
    public sealed class HardwareSite : SiteFixture
    {
        public HardwareSite() : base(c => c.Register<IDriverConfiguration, TestDriverConfiguration>(SimpleInjector.Lifestyle.Singleton))
        {
            LoadDevices();
            // The hardware of the devices, as the listing collects it.
            Site.Hardware = Devices.GroupBy(d => d.HardwareId).Select(g => new HardwareModel { Id = g.Key, Name = g.First().HardwareName, ServerId = g.First().ServerId }).ToList();
        }

        /// <summary>
        /// Each property resolves from the container on every access, so whether the same instance
        /// comes back depends on its registration.
        /// </summary>
        public IHardwareController Controller => Get<IHardwareController>();
        public IHardwareSettingsDialogController SettingsDialog => Get<IHardwareSettingsDialogController>();
        public IRecorderManager Recorder => Get<IRecorderManager>();
        public IConnectorManager Connector => Get<IConnectorManager>();
        public List<DeviceModel> Devices => Site.Devices;
    }
}
