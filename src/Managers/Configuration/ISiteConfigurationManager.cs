/*
 * Contract for loading a site's configuration from a data source resource, and for saving a
 * managed site with its connection request, which returns a string.
 */
using TaltaVo.API.Client;
using System;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Configuration
{

    public interface ISiteConfigurationManager : IBaseManager
    {
        void LoadConfiguration(Guid siteId, MilestoneDataSourceResource dataSource);
        string Save(Guid siteId, Models.Site.ManagedSiteModel managedSite, ConnectionRequest connectionRequest);
    }
}
