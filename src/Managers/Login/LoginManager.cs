/*
 * Logs a user into a Milestone site through the VideoOS SDK and keeps one UserLoginModel per
 * server id, so a repeat login for the same server reuses the stored session. SetLoginResult first
 * makes sure the SDK has the server registered and logged in through AddServerIfNotExits. It then
 * either returns the cached session or builds a new one, setting up the token provider and finding
 * the API address through GetApiUrl. A null result means success and any other string is a message
 * for the user, and both success paths set LoginModel and raise the connecting event.
 */
using System;
using System.Collections.Generic;
using System.Net;
using log4net;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.Platform.SDK.Platform;
using ManagementToolbox.Events;
using ManagementToolbox.Models.Login;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Providers.Utils;

namespace ManagementToolbox.Managers.Login
{
    public class LoginManager : ILoginManager, IBaseManager
    {
        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly ITokenProvider _tokenProvider;
        private readonly IConfigApiClientProvider _milestoneApiClient;
        private readonly ITorneTroClientProvider _torneTroClient;
        private readonly IServiceClientProvider _serviceClientProvider;
        /// <summary>
        /// Keyed by the site's ServerId.Id; a plain Dictionary with no locking, and this class only
        /// ever adds entries.
        /// </summary>
        private readonly Dictionary<Guid, UserLoginModel> _sessions;

        public LoginManager(ITokenProvider tokenProvider, IConfigApiClientProvider milestoneApiClient, ITorneTroClientProvider torneTroClient)
        {
            _tokenProvider = tokenProvider;
            _milestoneApiClient = milestoneApiClient;
            _torneTroClient = torneTroClient;
            // Created here rather than injected like the other providers.
            _serviceClientProvider = new ServiceClientProvider();
            _sessions = new Dictionary<Guid, UserLoginModel>();
        }

        public Dictionary<Guid, UserLoginModel> Sessions => _sessions;

        public UserLoginModel LoginModel { get; set; }

        /// <summary>
        /// The indexer throws KeyNotFoundException when siteId has no stored session.
        /// </summary>
        public UserLoginModel GetLoginSession(Guid siteId)
        {
            return _sessions[siteId];
        }

        /// <summary>
        /// Every exception is caught and turned into a generic message, so callers only need to
        /// check for a non-null string.
        /// </summary>
        public string SetLoginResult(Item site, CredentialCache credentialCache, string userName)
        {
            try
            {
                var serverId = site.FQID.ServerId;
                var loginModel = new UserLoginModel();
                loginModel.UserName = userName;
                loginModel.Site = site;
                loginModel.ServerAbsoluteUri = serverId.Uri.AbsoluteUri;

                // Runs before the cache check, so the SDK connection is set up again even for a
                // site that already has a session.
                var errorMessage = AddServerIfNotExits(site, credentialCache);
                if (!String.IsNullOrEmpty(errorMessage)) return errorMessage;

                var masterSite = EnvironmentManager.Instance.MasterSite;
                // For a known server the stored model is reused and the loginModel built above is
                // dropped.
                if (Sessions.ContainsKey(serverId.Id))
                {
                    LoginModel = Sessions[serverId.Id];
                    Logger.Info($"Login user: {LoginModel.LoginSettings.UserName} successful - name: {LoginModel.LoginSettings.Name} - id: {LoginModel.MasterSite.ServerId.ServerHostname}");
                    BoringLoginEvent.RaiseConnectingEvent();
                    return null;
                }

                loginModel.IsConnected = true;
                loginModel.ManagementServer = new ManagementServer(serverId);
                // The settings are read from the master site's user context, looked up by this
                // server's id.
                loginModel.LoginSettings = masterSite.ServerId.UserContext.GetLoginSettings(serverId.Id);
                loginModel.LoginDate = DateTime.UtcNow;
                loginModel.ServiceBindingName = ConfigurationProvider.ServiceBindingName;
                loginModel.ServerAddress = site.FQID.ServerId.ServerHostname;
                loginModel.ServicePath = ConfigurationProvider.ServicePath;
                // The service address is the server's absolute URI and ServicePath joined by a
                // slash.
                loginModel.BoringServiceUrl = loginModel.ServerAbsoluteUri + "/" + loginModel.ServicePath;
                loginModel.MilestoneApiClient = _milestoneApiClient.GetApiClient(loginModel.MasterSite);
                // Token state for this server id is set up before the API address is looked up.
                _tokenProvider.Initialize(serverId.Id, loginModel.LoginSettings, true);
                // GetApiUrl returns null on failure, so the session is still stored with a null
                // TorneTroUri and the login still reports success.
                loginModel.TorneTroUri = GetApiUrl(serverId.Id, loginModel);

                // Add would throw on a duplicate id, which the ContainsKey branch above rules out
                // for a single caller.
                Sessions.Add(serverId.Id, loginModel);
            
                Logger.Info($"Login user: {loginModel.LoginSettings.UserName} successful - name: {loginModel.LoginSettings.Name} - id: {loginModel.MasterSite.ServerId.ServerHostname}");

                LoginModel = loginModel;
                BoringLoginEvent.RaiseConnectingEvent();
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return "Failed to login, please see the toolbox log for more details";
            }
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Returns an empty string on success. On each failure it returns a message, and if the
        /// server was not logged in beforehand it removes the server from the SDK, so a retry goes
        /// through AddServer again.
        /// </summary>
        private string AddServerIfNotExits(Item item, CredentialCache credentialCache)
        {
            string message = string.Empty;

            bool isConnected = false;
            try
            {
                // Captured before any change, so the catch blocks can tell whether this call added
                // the server.
                isConnected = VideoOS.Platform.SDK.Environment.IsLoggedIn(item.FQID.ServerId.Uri);
                if (!isConnected)
                    VideoOS.Platform.SDK.Environment.AddServer(item, credentialCache, false);

                // Login is called whether or not the server was already logged in.
                VideoOS.Platform.SDK.Environment.Login(item.FQID.ServerId.Uri, false);

                return message;
            }
            catch (ServerNotFoundMIPException ex)
            {
                message = "Not able to find the Milestone system on the address: " + ex.Message;
                Logger.Error(ex.Message);
                if (!isConnected)
                {
                    VideoOS.Platform.SDK.Environment.RemoveServer(item.FQID.ServerId.Id);
                }
                return message;
            }
            catch (InvalidCredentialsMIPException ex)
            {
                message = "Failed to log into the Milestone system in the address: " + ex.Message;
                Logger.Error(ex.Message);
                if (!isConnected)
                {
                    VideoOS.Platform.SDK.Environment.RemoveServer(item.FQID.ServerId.Id);
                }
                return message;
            }
            catch (Exception ex)
            {
                // This case reports only the host name, while the two specific cases above append
                // the exception message.
                message = "Not able to connect to the Milestone system in the address: " + item.FQID.ServerId.Uri.DnsSafeHost;
                Logger.Error(ex.Message);
                if (!isConnected)
                {
                    VideoOS.Platform.SDK.Environment.RemoveServer(item.FQID.ServerId.Id);
                }
                return message;
            }
        }

        /// <summary>
        /// Asks the service for the port and builds the base API address from it; on any failure it
        /// logs and returns null.
        /// </summary>
        private Uri GetApiUrl(Guid id, UserLoginModel loginModel)
        {
            try
            {
                var result = _serviceClientProvider.Instance(id, loginModel.ServiceBindingName, loginModel.BoringServiceUrl);
                // .Result blocks until the async lookup finishes, and a failure there reaches the
                // catch below as an exception.
                var port = result.GetTorneTroPortAsync().Result;
            
                var uri = port == 443 ? new Uri($"https://{loginModel.ServerAddress}/api/v1") : new Uri($"http://{loginModel.ServerAddress}:{port}/api/v1");

                // The client is registered for this site id only when the address was built.
                _torneTroClient.InitializeSite(id, uri);
                return uri;
            }
            catch (Exception ex)
            {
                Logger.Error("Not able to get the current API port for TaltaVo Service");
                Logger.Error(ex.Message);
                return null;
            }
        }
    }
}
