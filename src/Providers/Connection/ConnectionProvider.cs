/*
 * Builds connection requests from stored or newly entered data source details, then uses them to
 * reach a server's embedded HTTP API or to log into the VideoOS SDK environment. Every API call
 * goes through GetApiConnectionUri, which rewrites the address to a fixed HTTPS port and path on
 * the same host, and each call gets a fresh HttpClient. Asynchronous client calls are awaited by
 * blocking on Result. Failures are logged and returned as false or null rather than thrown. The
 * injected encryption provider is the only state kept between calls.
 */
using System;
using System.Threading.Tasks;
using TaltaVo.API.Client;
using log4net;
using ManagementToolbox.Managers;
using ManagementToolbox.Providers.Security;
using VideoOS.Platform;
using VideoOS.Platform.SDK;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.Login;
using System.Net;
using VideoOS.Platform.Data;
using System.Net.Http;
using Environment = VideoOS.Platform.SDK.Environment;

namespace ManagementToolbox.Providers.Connection
{
    public class ConnectionProvider : IConnectionProvider, IBaseManager
    {
        #region Private Fields

        private readonly IEncryptionProvider _encryption;

        protected readonly ILog Logger = LogManager.GetLogger(typeof(ConnectionProvider));

        #endregion

        public ConnectionProvider(IEncryptionProvider encryption)
        {
            _encryption = encryption;
        }

        #region Public Methods

        /// <summary>
        /// Returns null when the site item cannot be loaded or when any step of the SDK login
        /// throws; see LoginSdk.
        /// </summary>
        public ConnectionDetails LoginMilestoneSdk(ConnectionRequest request)
        {
            return LoginSdk(request);
        }

        public bool TestConnection(ConnectionRequest request)
        {
            try
            {
                var connectionUri = GetApiConnectionUri(request.ServerAddress);

                Logger.Info($"Attempting to test connection with { connectionUri }...");

                // Blocking on Result wraps any task fault in an AggregateException, which the
                // first catch handles by logging the inner cause at debug level.
                var result = GetConnection(connectionUri).TestConnectionAsync(request).Result;

                Logger.Info($"Connection to { connectionUri } completed.");

                return result;
            }
            catch (AggregateException ae)
            {
                Logger.Debug(ae.InnerException);
                Logger.Error("Unable to connect to " + request.ServerAddress + ".");
            }
            catch (Exception ex)
            {
                Logger.Error("Unable to connect to " + request.ServerAddress + ".\n" + ex.Message);
            }

            // Reached only after one of the catches ran, so false means the test failed or could
            // not be attempted.
            return false;
        }

        public ConnectionRequest GetConnectionRequest(MilestoneDataSourceResource source)
        {
            // The stored password is decrypted here, so the request holds plain text. IsBasicUser
            // true maps to Simple authentication and false maps to Windows.
            var request = new ConnectionRequest
            {
                ServerAddress = source.ServerAddress.ToString(),
                Username = source.Username,
                Password = _encryption.Decrypt(source.EncryptedPassword),
                Authentication = source.IsBasicUser ? AuthenticationType.Simple : AuthenticationType.Windows
            };

            return request;
        }

        public ConnectionDetails GetConnection(MilestoneDataSourceResource dataSource)
        {
            return GetConnection(GetConnectionRequest(dataSource));
        }

        /// <summary>
        /// Uses the same mapping as GetConnectionRequest, except the password is taken as given
        /// rather than decrypted.
        /// </summary>
        public ConnectionDetails GetConnection(MilestoneDataSourceAddModel addSource)
        {
            var request = new ConnectionRequest
            {
                ServerAddress = addSource.ServerAddress.ToString(),
                Username = addSource.Username,
                Password = addSource.Password,
                Authentication = addSource.IsBasicUser ? AuthenticationType.Simple : AuthenticationType.Windows
            };

            return GetConnection(request);
        }

        public HttpClient GetHttpClientInstance(string serverAddress)
        {
            // The string is converted to the API URI, and then the Uri overload converts it again;
            // because only the host is kept, the second pass yields the same URI.
            return this.GetHttpClientInstance(GetApiConnectionUri(serverAddress));
        }

        public HttpClient GetHttpClientInstance(Uri serverAddress)
        {
            var connectionUri = GetApiConnectionUri(serverAddress.ToString());

            // Each call creates a new HttpClient; this class keeps no reference to it.
            return new HttpClient { BaseAddress = connectionUri };
        }

        public Uri GetApiConnectionUri(string serverAddress)
        {
            // Throws UriFormatException for a relative or malformed address; only TestConnection,
            // PingTest and the private GetConnection catch it.
            var uri = new Uri(serverAddress);

            return new Uri("https://" + uri.Host + ":63090/Embedded/api/");
        }

        public bool PingTest(string serverAddress)
        {
            try
            {
                var connectionUri = GetApiConnectionUri(serverAddress);

                Logger.Info($"Attempting to ping to { connectionUri }...");

                // The logged URI and the client's base address come from the same host, so the log
                // shows the endpoint actually pinged.
                return new PingClient(GetHttpClientInstance(serverAddress)).PingAsync().Result;
            }
            catch (AggregateException ae)
            {
                Logger.Debug(ae.InnerException);
                Logger.Error("Unable to ping " + serverAddress + ".");
            }
            catch (Exception ex)
            {
                Logger.Error("Unable to ping " + serverAddress + ".\n" + ex.Message);
            }

            return false;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Order matters here. The site item is loaded with a credential cache built for the
        /// entered address, and that same cache then gains an entry for the server's own URI. The
        /// server is added only if that URI is not already logged in, and login runs before the
        /// token is read from the login settings cache.
        /// </summary>
        private ConnectionDetails LoginSdk(ConnectionRequest request)
        {
            try
            {
                var serverUri = new Uri(request.ServerAddress);

                // Simple maps to basic authentication; any other type uses Negotiate.
                string authType = request.Authentication == AuthenticationType.Simple ? "Simple" : "Negotiate";

                CredentialCache cc = Util.BuildCredentialCache(serverUri, request.Username, request.Password, authType);

                Item milestoneServer = Environment.LoadSiteItem(serverUri, cc);
                // A missing site item ends the login with null before anything is added to the
                // environment.
                if (milestoneServer == null)
                {
                    return null;
                }

                this.AddServerToEnvironment(request, milestoneServer, cc);

                if (!Environment.IsLoggedIn(milestoneServer.FQID.ServerId.Uri))
                {
                    Environment.AddServer(milestoneServer, cc, false);
                }

                Environment.Login(milestoneServer.FQID.ServerId.Uri, false);
                // Blocks the calling thread for one second between login and reading the cached
                // login settings.
                Task.Delay(1000).Wait();

                LoginSettings settings = LoginSettingsCache.GetLoginSettings(milestoneServer.FQID);

                return new ConnectionDetails
                {
                    SiteId = milestoneServer.FQID.ServerId.Id,
                    MilestoneToken = settings.Token
                };
            }
            catch (Exception e)
            {

                // Only the message is logged, so the caller sees nothing but null.
                Logger.Error(e.Message ?? "");
            }

            return null;
        }

        private void AddServerToEnvironment(ConnectionRequest request, Item milestoneServer, CredentialCache cc)
        {
            // Any failure while adding the credential is swallowed, so LoginSdk goes on with
            // whatever the cache already holds.
            try
            {
                string authType = request.Authentication == AuthenticationType.Simple ? "Simple" : "Negotiate";

                // A user given as DOMAIN\name splits into the domain at index 0 and the name at
                // index 1; a plain name yields one part and is used unchanged.
                var usernameParts = request.Username.Split(new char[] { '\\' });

                if (usernameParts.Length == 1)
                {
                    cc.Add(milestoneServer.FQID.ServerId.Uri, authType, new NetworkCredential(request.Username, request.Password));
                }
                else
                {
                    cc.Add(milestoneServer.FQID.ServerId.Uri, authType, new NetworkCredential(usernameParts[1], request.Password, usernameParts[0]));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the details from BeginConnectionAsync, or null after logging when the address is
        /// invalid or the call fails.
        /// </summary>
        private ConnectionDetails GetConnection(ConnectionRequest request)
        {
            try
            {
                var connectionUri = GetApiConnectionUri(request.ServerAddress);

                Logger.Debug($"Attempting to connect to { connectionUri }...");

                var details = this.GetConnection(connectionUri).BeginConnectionAsync(request).Result;

                Logger.Debug($"Connection to { connectionUri } completed.");

                return details;
            }
            catch (AggregateException ae)
            {
                Logger.Debug(ae.InnerException);
                Logger.Error("Unable to connect to " + request.ServerAddress + ".");
            }
            catch (Exception ex)
            {
                Logger.Error("Unable to connect to " + request.ServerAddress + ".\n" + ex.Message);
            }

            return null;
        }

        private ConnectionClient GetConnection(Uri serverAddress)
        {
            // The client wraps a new HttpClient aimed at the API URI derived from serverAddress.
            return new ConnectionClient(GetHttpClientInstance(serverAddress));
        }


        #endregion

        /// <summary>
        /// Nothing to clear: no state is kept between calls.
        /// </summary>
        public void Reset()
        {
        }
    }
}
