/*
 * Reads, adds, updates and deletes Milestone data source records. It talks to the server of a
 * managed site through a per-site client and, for child sites, straight to the child server after
 * a Milestone SDK login. Parent calls use the token from the site's login session, and child calls
 * use the token that the SDK login returns. Each async client call is awaited by blocking on
 * Result, so its failures arrive wrapped in AggregateException, which every method catches apart
 * from other exceptions. Nothing is rethrown: lookups return a possibly empty or partial
 * dictionary or null, and the write methods return a message that is empty on success.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using TaltaVo.API.Client;
using log4net;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Security;

#endregion

namespace ManagementToolbox.Managers.Milestone
{
    /// <summary>
    /// Holds only injected dependencies and a logger, so one instance can serve any site id passed
    /// to its methods.
    /// </summary>
    public class MilestoneDataSourceManager : IMilestoneDataSourceManager, IBaseManager
    {
        /// <summary>
        /// Gives the login session for a site id; its token authorizes every parent-server call.
        /// </summary>
        private readonly ILoginManager _loginManager;
        /// <summary>
        /// Returns a data source client bound to a site id, used for each parent-server call.
        /// </summary>
        private readonly ITorneTroClientProvider _torneTroProvider;
        /// <summary>
        /// Builds connection requests, performs SDK logins and hands out HTTP clients by server
        /// address for child-server calls.
        /// </summary>
        private readonly IConnectionProvider _connectionProvider;
        private readonly ILicenseProvider _licenseProvider;
        /// <summary>
        /// Decrypts the stored password whenever an add or update model is built.
        /// </summary>
        private readonly IEncryptionProvider _encryptionProvider;

        /// <summary>
        /// Logger named after this class; each message is prefixed with the site id or server
        /// address it concerns.
        /// </summary>
        protected readonly ILog Logger = LogManager.GetLogger(nameof(MilestoneDataSourceManager));

        public MilestoneDataSourceManager(ILoginManager login, ITorneTroClientProvider torneTro,
            IConnectionProvider connection, ILicenseProvider license, IEncryptionProvider encryption)
        {
            _loginManager = login;
            _torneTroProvider = torneTro;
            _connectionProvider = connection;
            _licenseProvider = license;
            _encryptionProvider = encryption;
        }

        /// <summary>
        /// Fetches all data sources from the parent server and keys them by their SiteId, wrapping
        /// each in a ManagedSiteModel.
        /// </summary>
        public Dictionary<Guid, ManagedSiteModel> GetDataSources(Guid siteId)
        {
            var dataSources = new Dictionary<Guid, ManagedSiteModel>();
            try
            {
                Logger.Info($"[{siteId}] Get MilestoneDataSources from Server");
                var login = _loginManager.GetLoginSession(siteId);
                // Blocks until the request finishes; a failed task surfaces as AggregateException
                // and lands in the first catch.
                var remoteDataSources = _torneTroProvider.MilestoneDataSource(siteId).GetAsync(login.LoginSettings.Token).Result.ToList();
                // Without multi-site management, the entry whose SiteId equals siteId is added
                // first and taken out of the list, so the loop below adds only the other entries.
                if (!_licenseProvider.HasMultiSiteManagement)
                {
                    dataSources.Clear();
                    var dataSource = remoteDataSources.FirstOrDefault(c => c.SiteId.Equals(siteId));
                    if (dataSource != null)
                        dataSources.Add(dataSource.SiteId, DataSource2ManagedSite(dataSource));
                    // If no entry matched, dataSource is null and Remove finds nothing, leaving
                    // the list unchanged.
                    remoteDataSources.Remove(dataSource);
                }
                // Two entries with the same SiteId make Add throw; the general catch then logs it
                // and the dictionary keeps only the entries added so far.
                foreach (var t in remoteDataSources)
                    dataSources.Add(t.SiteId, DataSource2ManagedSite(t));
                Logger.Info($"[{siteId}] Get MilestoneDataSources from Server : Done.");
            }
            catch (AggregateException aex)
            {
                // The inner exception is logged only at debug level, and the error line always
                // carries the fixed timeout text.
                Logger.Debug(aex.InnerException);
                Logger.Error($"[{siteId}] Get MilestoneDataSources from Server : Request timeout.");
            }
            catch (Exception ex)
            {
                Logger.Error($"[{siteId}] Get MilestoneDataSources from Server : {ex.Message}.");
            }
            // Returned even after an exception, so callers get an empty or partial result instead
            // of an error.
            return dataSources;
        }

        /// <summary>
        /// Logs into the data source's own server over the SDK and returns that server's record for
        /// the same SiteId, or null when the login fails, no record matches or any call throws.
        /// </summary>
        public MilestoneDataSourceResource GetChildDataSource(MilestoneDataSourceResource dataSource)
        {
            try
            {
                Logger.Info($"[{dataSource.ServerAddress}] Find Child Site..");
                var cr = _connectionProvider.GetConnectionRequest(dataSource);
                var detail = _connectionProvider.LoginMilestoneSdk(cr);
                // A null login detail means the child server could not be reached, so no HTTP
                // request is attempted.
                if (detail == null)
                {
                    Logger.Error($"[{dataSource.ServerAddress}] Find Child Site : Site connection not available.");
                    return null;
                }
                // The HTTP client is looked up by server address and the Milestone token comes
                // from the SDK login just made.
                var child = new MilestoneDataSourceClient(_connectionProvider.GetHttpClientInstance(dataSource.ServerAddress)).GetAsync(detail.MilestoneToken).Result.FirstOrDefault(c => c.SiteId.Equals(dataSource.SiteId));
                if (child != null)
                {
                    Logger.Info($"[{dataSource.ServerAddress}] Find Child Site : Found.");
                    // A null ParentSourceId is turned into Guid.Empty, the same form
                    // DataSource2ManagedSite produces.
                    child.ParentSourceId = child.ParentSourceId ?? Guid.Empty;
                    return child;
                }
                Logger.Info($"[{dataSource.ServerAddress}] Find Child Site : Not Found.");
            }
            catch (AggregateException aex)
            {
                Logger.Debug(aex.InnerException);
                Logger.Error($"[{dataSource.ServerAddress}] Find Child Site : Request timeout.");
            }
            catch (Exception ex)
            {
                Logger.Error($"[{dataSource.ServerAddress}] Find Child Site : {ex.Message}.");
            }
            return null;
        }

        /// <summary>
        /// Registers a data source on the parent server and, when it has no SiteId yet, first on
        /// its child server. Returns an empty string on success, otherwise the message that was
        /// logged.
        /// </summary>
        public string AddDataSource(Guid siteId, MilestoneDataSourceResource dataSource, ConnectionRequest connectionRequest)
        {
            var childDataSource = false;
            var message = string.Empty;
            try
            {
                var add = DataSourceResource2Add(dataSource);

                // An empty SiteId marks a child site whose id is not known yet; a non-empty SiteId
                // skips straight to the parent call.
                if (dataSource.SiteId == Guid.Empty)
                {
                    Logger.Info($"[{dataSource.ServerAddress}] Add MilestoneDataSource to Server : via ChildSite.");
                    var connection = _connectionProvider.LoginMilestoneSdk(connectionRequest);
                    if (connection == null)
                    {
                        message = $"[{dataSource.ServerAddress}] Add MilestoneDataSource to Server : ChildSite connection not available.";
                        Logger.Error(message);
                        return message;
                    }
                    var http = _connectionProvider.GetHttpClientInstance(dataSource.ServerAddress);
                    // Both the add model and the caller's dataSource take the SiteId reported by
                    // the child login, so the parent entry gets the same id and the caller sees it
                    // afterwards.
                    add.SiteId = connection.SiteId;
                    dataSource.SiteId = add.SiteId;
                    var resultSourceId = new MilestoneDataSourceClient(http).AddAsync(connection.MilestoneToken, add).Result;
                    // Set only after the child add succeeded, so a later failure reports that the
                    // child part is done and the parent failed.
                    childDataSource = true;
                    Logger.Info($"[{dataSource.ServerAddress}] Add MilestoneDataSource to Server : Done. SourceId : {resultSourceId}");
                }
                Logger.Info($"[{siteId}] Add MilestoneDataSource to Server : via ParentSite. ChildSiteSourceId = {dataSource.ServerAddress}");
                var login = _loginManager.GetLoginSession(siteId);
                // Runs for every data source, with the same add model used for the child call.
                var childSourceId = _torneTroProvider.MilestoneDataSource(siteId).AddAsync(login.LoginSettings.Token, add).Result;
                Logger.Info($"[{siteId}] Add MilestoneDataSource to Server : Done. ChildSiteSourceId = {dataSource.ServerAddress}");
            }
            catch (AggregateException aex)
            {
                Logger.Debug(aex.InnerException);
                // The message depends only on whether the child add had completed; both catch
                // blocks build it the same way.
                message = childDataSource ? "Add MilestoneDataSource to Server : Done. However, we got an error on ParentSite." : $"[{dataSource.ServerAddress}] Add MilestoneDataSource to Server : Request timeout.";
                Logger.Error($"[RESULT] {message} [{siteId}]");
            }
            catch (Exception ex)
            {
                message = childDataSource ? "Add MilestoneDataSource to Server : Done. However, we got an error on ParentSite." : $"[{dataSource.ServerAddress}] Add MilestoneDataSource to Server : Request timeout.";
                Logger.Error($"[RESULT] {message} [{siteId}] {ex.Message}");
            }
            return message;
        }

        /// <summary>
        /// Updates a data source on its child server when it belongs to a different site, then on
        /// the parent server. Returns an empty string on success, otherwise the logged message.
        /// </summary>
        public string UpdateDataSource(Guid siteId, MilestoneDataSourceResource dataSource)
        {
            var childDataSource = false;
            var message = string.Empty;
            try
            {
                // SourceId and SiteId are both filled from dataSource.SiteId, which is also the id
                // passed to both UpdateAsync calls.
                var add = DataSourceResource2Update(dataSource);

                // A data source whose SiteId equals siteId is the parent itself and is updated
                // only on the parent server.
                if (!add.SiteId.Equals(siteId))
                {
                    Logger.Info($"[{dataSource.ServerAddress}] Update MilestoneDataSource to Server : via ChildSite.");
                    var connectionRequest = _connectionProvider.GetConnectionRequest(dataSource);
                    var connection = _connectionProvider.LoginMilestoneSdk(connectionRequest);
                    var milestoneToken = connection?.MilestoneToken;
                    // A failed login or an empty token returns before the parent update, so
                    // neither server is changed.
                    if (string.IsNullOrEmpty(milestoneToken))
                    {
                        message = $"[{add.ServerAddress}] Update MilestoneDataSource to Server : ChildSite connection not available.";
                        Logger.Error(message);
                        return message;
                    }
                    var http = _connectionProvider.GetHttpClientInstance(add.ServerAddress);
                    var resultSourceId = new MilestoneDataSourceClient(http).UpdateAsync(dataSource.SiteId, milestoneToken, add).Result;
                    // Marks the child update as done, so an error on the parent call is reported
                    // as a parent-only failure.
                    childDataSource = true;
                    Logger.Info($"[{dataSource.ServerAddress}] Update MilestoneDataSource to Server : Done.");
                }
                Logger.Info($"[{siteId}] Update MilestoneDataSource to Server : via ParentSite. ChildSiteSourceId = {add.ServerAddress}");
                var login = _loginManager.GetLoginSession(siteId);
                // Uses the parent session token but the child's SiteId as the id of the record to
                // update.
                var childSourceId = _torneTroProvider.MilestoneDataSource(siteId).UpdateAsync(dataSource.SiteId, login.LoginSettings.Token, add).Result;
                Logger.Info($"[{siteId}] Update MilestoneDataSource to Server : Done. ChildSiteSourceId = {add.ServerAddress}");
            }
            catch (AggregateException aex)
            {
                Logger.Debug(aex.InnerException);
                message = childDataSource ? "Update MilestoneDataSource to Server : Done. However, we got an error on ParentSite." : $"[{dataSource.ServerAddress}] Update MilestoneDataSource to Server : Request timeout.";
                Logger.Error($"[RESULT] {message} [{siteId}]");
            }
            catch (Exception ex)
            {
                message = childDataSource ? "Update MilestoneDataSource to Server : Done. However, we got an error on ParentSite." : $"[{dataSource.ServerAddress}] Update MilestoneDataSource to Server : Request timeout.";
                Logger.Error($"[RESULT] {message} [{siteId}] {ex.Message}");
            }
            return message;
        }

        /// <summary>
        /// Deletes on the parent server first, then on the child server when the data source
        /// belongs to another site. Returns an empty string on success, otherwise the logged
        /// message.
        /// </summary>
        public string DeleteDataSource(Guid siteId, MilestoneDataSourceResource dataSource)
        {
            var result = string.Empty;
            var connectionSure = false;
            try
            {
                Logger.Info($"[{siteId}] Delete MilestoneDataSource from Server.");
                // The parent deletion runs before any child work, so a child failure leaves the
                // record gone from the parent only.
                var login = _loginManager.GetLoginSession(siteId);
                // ReSharper disable once UnusedVariable
                var childSourceId = _torneTroProvider.MilestoneDataSource(siteId).DeleteAsync(dataSource.SiteId, login.LoginSettings.Token).Result;
                // Set once the parent deletion succeeded; catch blocks use it to report that only
                // the child step failed.
                connectionSure = true;
                Logger.Info($"[{siteId}] Delete MilestoneDataSource from Server : Done.");
                // For the parent's own data source (SiteId equal to siteId), nothing more is
                // deleted.
                if (!dataSource.SiteId.Equals(siteId))
                {
                    Logger.Info($"[{dataSource.ServerAddress}] Delete MilestoneDataSource from Server : via ChildSite.");
                    var connectionRequest = _connectionProvider.GetConnectionRequest(dataSource);
                    // Unlike add and update, the child token comes from GetConnection rather than
                    // a new SDK login.
                    var connection = _connectionProvider.GetConnection(dataSource);
                    var milestoneToken = connection?.MilestoneToken;
                    if (string.IsNullOrEmpty(milestoneToken))
                    {
                        result = $"[{dataSource.ServerAddress}] Delete MilestoneDataSource from Server : ChildSite connection not available.";
                        Logger.Error(result);
                        return result;
                    }
                    var http = _connectionProvider.GetHttpClientInstance(dataSource.ServerAddress);
                    // ReSharper disable once UnusedVariable
                    var resultSourceId = new MilestoneDataSourceClient(http).DeleteAsync(dataSource.SiteId, milestoneToken).Result;
                    Logger.Info($"[{dataSource.ServerAddress}] Delete MilestoneDataSource from Server : via ChildSite.");
                }
            }
            catch (AggregateException aex)
            {
                Logger.Debug(aex.InnerException);
                // The message depends only on whether the parent deletion had completed; both
                // catch blocks build it the same way.
                result = connectionSure ? $"[{dataSource.ServerAddress}] Delete MilestoneDataSource from Server : Done. However, we got an error on ChildSite." : "Delete MilestoneDataSource from Server : Request timeout.";
                Logger.Error($"[RESULT] {result} [{siteId}]");
            }
            catch (Exception ex)
            {
                result = connectionSure ? $"[{dataSource.ServerAddress}] Delete MilestoneDataSource from Server : Done. However, we got an error on ChildSite." : "Delete MilestoneDataSource from Server : Request timeout.";
                Logger.Error($"[RESULT] {result} [{siteId}] {ex.Message}");
            }
            return result;
        }

        /// <summary>
        /// Turns a null ParentSourceId into Guid.Empty on the passed object itself before wrapping
        /// it in a ManagedSiteModel.
        /// </summary>
        private ManagedSiteModel DataSource2ManagedSite(MilestoneDataSourceResource dataSource)
        {
            dataSource.ParentSourceId = dataSource.ParentSourceId ?? Guid.Empty;
            return new ManagedSiteModel
            {
                DataSource = dataSource
            };
        }

        /// <summary>
        /// Builds the add request with the decrypted password; ParentSourceId goes back to null
        /// when it is null or Guid.Empty, reversing the normalization done by
        /// DataSource2ManagedSite.
        /// </summary>
        private MilestoneDataSourceAddModel DataSourceResource2Add(MilestoneDataSourceResource dataSource)
        {
            return new MilestoneDataSourceAddModel
            {
                Name = dataSource.Name,
                SiteId = dataSource.SiteId,
                ServerAddress = dataSource.ServerAddress,
                Username = dataSource.Username,
                Password = _encryptionProvider.Decrypt(dataSource.EncryptedPassword),
                IsBasicUser = dataSource.IsBasicUser,
                ParentSourceId = (dataSource.ParentSourceId == null || dataSource.ParentSourceId.Equals(Guid.Empty)) ? null : dataSource.ParentSourceId,
                ParentName = dataSource.ParentName
            };
        }

        /// <summary>
        /// Same mapping as DataSourceResource2Add plus SourceId, which is set to SiteId, so the
        /// record id and site id sent are the same value.
        /// </summary>
        private MilestoneDataSourceUpdateModel DataSourceResource2Update(MilestoneDataSourceResource dataSource)
        {
            return new MilestoneDataSourceUpdateModel
            {
                SourceId = dataSource.SiteId,
                Name = dataSource.Name,
                SiteId = dataSource.SiteId,
                ServerAddress = dataSource.ServerAddress,
                Username = dataSource.Username,
                Password = _encryptionProvider.Decrypt(dataSource.EncryptedPassword),
                IsBasicUser = dataSource.IsBasicUser,
                ParentSourceId = (dataSource.ParentSourceId == null || dataSource.ParentSourceId.Equals(Guid.Empty)) ? null : dataSource.ParentSourceId,
                ParentName = dataSource.ParentName
            };
        }

        /// <summary>
        /// Nothing to clear: no state is kept between calls.
        /// </summary>
        public void Reset()
        {
        }
    }
}
