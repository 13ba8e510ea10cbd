using System;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.Platform.Login;

namespace ManagementToolbox.Models.Login
{
    /// <summary>
    /// One login to a site: the user, the site item, the SDK and API clients and the addresses of
    /// the site's services.
    /// </summary>
    public class UserLoginModel
    {
        public string UserName { get; set; }
        public DateTime LoginDate { get; set; }
        public bool IsConnected { get; set; }
        public LoginSettings LoginSettings { get; set; }

        /// <summary>
        /// The management server item of the site logged in to.
        /// </summary>
        public Item Site { get; set; }
        /// <summary>
        /// The site's own FQID; its ObjectId is the site id the session is kept under.
        /// </summary>
        public FQID MasterSite => Site?.FQID;
        public ManagementServer ManagementServer { get; set; }
        public ConfigApiClient MilestoneApiClient { get; set; }

        public string ServerAddress { get; set; }
        public string ServerAbsoluteUri { get; set; }
        public string ServicePath { get; set; }
        public string ServiceBindingName { get; set; }
        /// <summary>
        /// Address of the site's management service: ServerAbsoluteUri + "/" + ServicePath.
        /// </summary>
        public string BoringServiceUrl { get; set; }
        /// <summary>
        /// Address of the site's REST API; null when it could not be found.
        /// </summary>
        public Uri TorneTroUri { get; set; }

        /// <summary>
        /// A copy whose own values no later login changes; the SDK objects it refers to are shared.
        /// </summary>
        public UserLoginModel Clone()
        {
            return (UserLoginModel)MemberwiseClone();
        }
    }
}
