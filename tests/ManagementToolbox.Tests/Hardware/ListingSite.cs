using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Tests.Support;
using SiteStore;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Hardware
{
    /// <summary>The logged-in stand-in main site and the program's hardware controller.</summary>
    public sealed class ListingSite : SiteFixture
    {
        public IHardwareController Controller => Get<IHardwareController>();

        /// <summary>The listing on the shown window, loaded as the toolbox's sidebar loads it.</summary>
        public HardwareListing OpenListing(Form window)
        {
            var listing = new HardwareListing { Dock = DockStyle.Fill };
            window.Controls.Add(listing);
            var loaded = false;
            listing.TaskWorker.TaskComplete += (s, e) => loaded = true;
            Call(listing, "LoadHardware", SiteId, Controller);
            PumpUntil(() => loaded, "the hardware is loaded");
            return listing;
        }

        /// <summary>The stored hardware of that name.</summary>
        public SiteStore.Hardware Stored(string name) => Store.Read(d => d.SiteById(SiteId).AllHardware.Single(h => h.Name == name));
    }
}
