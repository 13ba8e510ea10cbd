using TaltaVo.API.Client;

namespace ManagementToolbox.Models.Site
{
    /// <summary>
    /// A managed site of a logged-in site: its data source, its stored configuration, the status of
    /// its services and the live state seen by monitoring.
    /// </summary>
    public class ManagedSiteModel
    {
        public MilestoneDataSourceResource DataSource { get; set; }

        /// <summary>
        /// Empty until the configuration is loaded, so a site being added can be edited.
        /// </summary>
        public SiteConfiguration SiteConfiguration { get; set; } = new SiteConfiguration();
        public SmtpConfiguration SmtpConfiguration { get; set; } = new SmtpConfiguration();

        public ServiceStatus LiveMonitoringServiceStatus { get; set; }
        public ServiceStatus ServiceHostServiceStatus { get; set; }

        /// <summary>
        /// True while monitoring of the site runs.
        /// </summary>
        public bool Connected { get; set; }

        /// <summary>
        /// Servers and cameras as last reported; monitoring replaces entries by id.
        /// </summary>
        public CurrentState CurrentLiveState { get; set; } = new CurrentState();
    }
}
