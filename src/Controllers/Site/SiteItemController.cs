/*
 * Holds the data provider, the data-source manager and the service manager, each passed to the
 * constructor and kept behind a private setter so it cannot change afterwards. All three
 * properties are assigned, and the class declares no Reset method.
 */
using ManagementToolbox.Extensions;
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Managers.Service;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Site
{
    public class SiteItemController : ISiteItemController
    {
        public ManagementToolbox.Providers.Data.IMilestoneDataProvider Data
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Milestone.IMilestoneDataSourceManager DataSource
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Service.IServiceManager ServiceManager
        {
            get;
            private set;
        }

        /// <summary>
        /// Arguments are stored exactly as given, with no null checks.
        /// </summary>
        public SiteItemController(
            ManagementToolbox.Providers.Data.IMilestoneDataProvider data,
            ManagementToolbox.Managers.Milestone.IMilestoneDataSourceManager dataSource,
            ManagementToolbox.Managers.Service.IServiceManager serviceManager)
        {
            Data = data;
            DataSource = dataSource;
            ServiceManager = serviceManager;
        }
    }
}
