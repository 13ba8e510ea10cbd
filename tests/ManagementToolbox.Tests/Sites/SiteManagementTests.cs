using System;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controls.SiteManagement;
using ManagementToolbox.Events;
using TaltaVo.API.Client;
using Xunit;
using static ManagementToolbox.Tests.Support.SiteFixture;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Sites
{
    /// <summary>J28: the parent site and a managed site added, listed, edited and removed.</summary>
    [Collection("SiteStore")]
    public class SiteManagementTests : IDisposable
    {
        private readonly SiteTestContext _context = new SiteTestContext();

        [Fact]
        public void ManagedSiteIsAddedListedEditedAndRemoved()
        {
            var parent = _context.SaveNewSite(MainSiteId, "Main Site", MainAddress, null, 6);
            _context.SaveNewSite(Guid.Empty, "Branch Site", BranchAddress, parent, 4);

            Run(form =>
            {
                var view = new SiteManagement { Dock = DockStyle.Fill };
                form.Controls.Add(view);

                view.Initialize(MainSiteId, _context.SiteManager);
                PumpUntil(() => Shows(view, "Branch Site") && Shows(view, "Main Site"), "both sites are listed");
                var branch = _context.Site.ManagedSites[BranchSiteId];
                Assert.Equal(MainSiteId, branch.DataSource.ParentSourceId);
                Assert.Equal("4", _context.Encryption.Decrypt(branch.SiteConfiguration.EncryptedLicenseCount));
                Assert.Equal("ops@toolbox.example", branch.SiteConfiguration.DefaultEmailTo);
                PumpUntil(() => branch.ServiceHostServiceStatus == ServiceStatus.Running
                                && branch.LiveMonitoringServiceStatus == ServiceStatus.Running, "the tile has read the site's services");

                branch.DataSource.Name = "Branch Site East";
                Assert.Equal(string.Empty, _context.DataSources.UpdateDataSource(MainSiteId, branch.DataSource));
                view.Initialize(MainSiteId, _context.SiteManager);
                PumpUntil(() => Shows(view, "Branch Site East"), "the new name is listed");

                // The tile's delete button asks for the site name to be typed.
                WhenOpen(f => f is RemoveSiteDialog, dialog =>
                {
                    SelfAndDescendants(dialog).OfType<TextBox>().Single().Text = "branch site east";
                    SelfAndDescendants(dialog).OfType<Button>().Single(b => b.Text == "Delete").PerformClick();
                });
                ManagedSiteEventMessenger.RaiseDeleteSiteEvent(new ManagedSiteEventArgs(MainSiteId, BranchSiteId));
                PumpUntil(() => !Shows(view, "Branch Site East") && Shows(view, "Main Site"), "the managed site is gone");
            });

            Assert.Equal(new[] { MainSiteId }, _context.DataSources.GetDataSources(MainSiteId).Keys.ToArray());
        }

        public void Dispose() => _context.Dispose();
    }
}
