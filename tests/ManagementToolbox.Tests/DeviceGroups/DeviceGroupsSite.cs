using System.Linq;
using ManagementToolbox.Controllers.DeviceGroups;
using ManagementToolbox.Tests.Support;
using TaltaVo.Models;

namespace ManagementToolbox.Tests.DeviceGroups
{
    /// <summary>The logged-in stand-in main site with its devices and groups loaded, and the program's device group controller.</summary>
    public sealed class DeviceGroupsSite : SiteFixture
    {
        public DeviceGroupsSite()
        {
            Controller = Get<IDeviceGroupController>();
            LoadDevices();
            Reload();
        }

        public IDeviceGroupController Controller { get; }

        /// <summary>Loads the site's groups again, as the screen does after a change.</summary>
        public void Reload() => Controller.GetDeviceGroups(SiteId, new FilterRequest());

        /// <summary>The loaded group of that name, or null.</summary>
        public DeviceGroupModel Group(string name) => Site.Groups.FirstOrDefault(g => g.Name == name);
    }
}
