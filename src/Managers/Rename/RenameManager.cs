/*
 * Renames a configuration item on a site's master server. It writes the new name into the item's
 * name property and saves the item through a Configuration API client for the site's logged-in
 * session. It then returns the name the server kept.
 */
using System;
using System.Linq;
using TaltaVo.Models;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Models;
using ManagementToolbox.Providers.Client;
using VideoOS.ConfigurationAPI;
using Resources = ManagementToolbox.Properties.Resources;

namespace ManagementToolbox.Managers.Rename {
    public class RenameManager : IRenameManager {
        private readonly IConfigApiClientProvider _configApiClient;
        private readonly ILoginManager            _loginManager;

        public RenameManager ( IConfigApiClientProvider configApiClient , ILoginManager login ) {
            _configApiClient = configApiClient;
            _loginManager    = login;
        }

        /// <summary>
        /// Returns null without saving when the item has no property keyed by Resources.KeyName.
        /// Otherwise model.ConfigurationItem is replaced by the saved result, so the caller's model
        /// holds the server's version afterwards.
        /// </summary>
        public string Update ( Guid siteId , RenameRowDataModel model ) {
            var item = model.ConfigurationItem.Properties.FirstOrDefault ( x => x.Key == Resources.KeyName );
            if ( item == null ) {
                return null;
            }
            else {
                item.Value = model.UpdatedName;
                // The session is looked up by siteId, so the site must already have a logged-in
                // session.
                var Service = _configApiClient.GetApiClient ( _loginManager.Sessions[ siteId ].MasterSite );
                ValidateResult saveresult = Service.SaveConfigurationItem ( model.ConfigurationItem );
                model.ConfigurationItem = saveresult.ResultItem;
                return model.ConfigurationItem.Properties.FirstOrDefault ( x => x.Key == Resources.KeyName )?.Value;
            }
        }

        public void Reset () { }
    }

}
