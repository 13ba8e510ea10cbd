using System;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Managers.Configuration;
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Tests.Support;
using Xunit;

namespace ManagementToolbox.Tests.Sites
{
    /// <summary>The logged-in parent site (Main Site on localhost) and the program's site-management services.</summary>
    public class SiteTestContext : SiteFixture
    {
        public IMilestoneDataSourceManager DataSources => Get<IMilestoneDataSourceManager>();
        public ISiteConfigurationManager SiteConfiguration => Get<ISiteConfigurationManager>();
        public ISiteManagerController SiteManager => Get<ISiteManagerController>();

        /// <summary>
        /// What the site wizard's Save does for a new site: the data source is added (child first
        /// when its id is not known yet), then the site's configuration is saved on it.
        /// </summary>
        public ManagedSiteModel SaveNewSite(Guid siteId, string name, Uri address, ManagedSiteModel parent, int licenseCount)
        {
            var site = new ManagedSiteModel { DataSource = DataSource(siteId, name, address) };
            site.DataSource.ParentName = parent?.DataSource.Name;
            site.DataSource.ParentSourceId = parent?.DataSource.SiteId;
            site.SiteConfiguration.EncryptedLicenseCount = Encryption.Encrypt(licenseCount.ToString());
            site.SiteConfiguration.DefaultEmailTo = "ops@toolbox.example";
            site.SmtpConfiguration.Host = "localhost";
            site.SmtpConfiguration.Port = 25;

            var request = Connection.GetConnectionRequest(site.DataSource);
            Assert.Equal(string.Empty, DataSources.AddDataSource(MainSiteId, site.DataSource, request));
            Assert.Equal(string.Empty, SiteConfiguration.Save(site.DataSource.SiteId, site, request));
            return site;
        }

        /// <summary>The parent and Branch Site configured and loaded, as the site-management screen loads them.</summary>
        public void ConfigureAndLoadSites()
        {
            var parent = SaveNewSite(MainSiteId, "Main Site", MainAddress, null, 6);
            SaveNewSite(Guid.Empty, "Branch Site", BranchAddress, parent, 4);
            Site.ManagedSites = DataSources.GetDataSources(MainSiteId);
            foreach (var site in Site.ManagedSites.Values)
                SiteConfiguration.LoadConfiguration(MainSiteId, site.DataSource);
        }
    }
}
