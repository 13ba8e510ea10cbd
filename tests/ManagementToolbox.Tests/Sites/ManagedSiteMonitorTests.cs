/*
 * Tests the monitoring tile of a managed site. Each test first saves and loads Main Site and
 * Branch Site through a per-test SiteTestContext. The first test marks one Branch Site camera as
 * not responding and counts the connected and disconnected events for Branch Site. It turns
 * monitoring on and checks the offline counts, then restarts and checks that monitoring stops. The
 * second test clicks the open-site label and captures the address sent to the tab messenger. Both
 * tests remove their handlers in finally blocks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Controls.Global.Monitoring;
using ManagementToolbox.Events;
using ManagementToolbox.Providers.Monitoring;
using Xunit;
using static ManagementToolbox.Tests.Support.SiteFixture;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Sites
{
    /// <summary>The tile of a managed site, its monitoring started and stopped, and the site opened in a tab.</summary>
    [Collection("SiteStore")]
    public class ManagedSiteMonitorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own context, disposed
        /// at 470.
        /// </summary>
        private readonly SiteTestContext _context = new SiteTestContext();

        [Fact]
        public void MonitoringShowsTheManagedSiteStateUntilStopped()
        {
            _context.ConfigureAndLoadSites();
            // One of Branch Site's two cameras stops responding.
            SiteStore.Store.Write(d => d.SiteById(BranchSiteId).AllDevices.Single(c => c.Name == "Branch Back").Responding = false);
            var connected = 0;
            var disconnected = 0;
            // Events for any other site are ignored, so the counts only reflect Branch Site.
            EventHandler<ManagedSiteChangeEventArgs> onConnected = (s, e) => { if (e.ManagedSiteId == BranchSiteId) connected++; };
            EventHandler<ManagedSiteChangeEventArgs> onDisconnected = (s, e) => { if (e.ManagedSiteId == BranchSiteId) disconnected++; };
            // The messengers are reached through their types, not through the tile, so the
            // handlers stay attached until the finally block removes them.
            LiveStatusMessenger.ManagedSiteConnected.LiveStatusChange += onConnected;
            LiveStatusMessenger.ManagedSiteDisconnected.LiveStatusChange += onDisconnected;
            try
            {
                Run(form =>
                {
                    var tile = new ManagedSiteMonitor();
                    form.Controls.Add(tile);
                    tile.Initialize(MainSiteId, BranchSiteId,
                        new ManagedSiteMonitorController(_context.Data, new MonitoringServiceProvider(_context.Connection)));
                    Assert.True(Shows(tile, "Branch Site"));

                    Click(Field<Control>(tile, "btnPower"));
                    // Waits for both the tile's online state and exactly one connected event,
                    // since they may not arrive together.
                    PumpUntil(() => tile.SiteOnline && connected == 1, "the managed site is online");
                    Assert.True(tile.IsMonitoring);
                    Assert.Equal(1, tile.CamerasOfflineCount());
                    Assert.Equal(0, tile.ServersOfflineCount());

                    // After the restart click, monitoring is expected to be off and one
                    // disconnected event to have been raised.
                    Click(Field<Control>(tile, "btnRestart"));
                    Assert.False(tile.IsMonitoring);
                    Assert.Equal(1, disconnected);
                });
            }
            finally
            {
                LiveStatusMessenger.ManagedSiteConnected.LiveStatusChange -= onConnected;
                LiveStatusMessenger.ManagedSiteDisconnected.LiveStatusChange -= onDisconnected;
            }
        }

        [Fact]
        public void OpenSiteAsksTheMainWindowForATabOfTheManagedSite()
        {
            _context.ConfigureAndLoadSites();
            Uri asked = null;
            // asked stays null if no open request is raised, which makes the final assert fail.
            EventHandler<BoringTabEventArgs> onOpen = (s, e) => asked = e.ManagedSiteAddress;
            BoringTabMessenger.OpenManagedSiteTab.TabEventChange += onOpen;
            try
            {
                Run(form =>
                {
                    var tile = new ManagedSiteMonitor();
                    form.Controls.Add(tile);
                    tile.Initialize(MainSiteId, BranchSiteId,
                        new ManagedSiteMonitorController(_context.Data, new MonitoringServiceProvider(_context.Connection)));
                    Click(Field<Control>(tile, "lblOpenSite"));
                });
            }
            finally
            {
                BoringTabMessenger.OpenManagedSiteTab.TabEventChange -= onOpen;
            }

            // Checked after Run returns and after the handler is removed, using the value captured
            // during the click.
            Assert.Equal(BranchAddress, asked);
        }

        public void Dispose() => _context.Dispose();
    }
}
