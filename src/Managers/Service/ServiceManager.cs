/*
 * Reads, starts and stops a service on a managed site through the ServiceStatusClient web API.
 * Each call gets the site's API URI and an HTTP client from the connection provider, sends the
 * request with a token and blocks on the result. A returned status is written back to the site
 * model by UpdateStatus, which raises a status-change event only when the stored value differs.
 * Failures are logged and reported as ServiceStatus.Error instead of being thrown.
 */
using TaltaVo.API.Client;
using log4net;
using ManagementToolbox.Events;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Connection;
using System;

namespace ManagementToolbox.Managers.Service
{
    public class ServiceManager : IServiceManager
    {
        protected readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IConnectionProvider _connection;

        public ServiceManager(IConnectionProvider connection)
        {
            _connection = connection;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Logs in through the SDK on every call; a login without a token yields Unknown and leaves
        /// the site's stored status untouched.
        /// </summary>
        public ServiceStatus GetStatus(ManagedSiteModel managedSite, ServiceTypeId serviceTypeId)
        {
            try
            {
                var service = System.Enum.GetName(typeof(ServiceTypeId), serviceTypeId);

                Logger.Debug($"Get Service Status, {service}, Site Id: {managedSite.DataSource.SiteId}");

                var connectionRequest = _connection.GetConnectionRequest(managedSite.DataSource);
                var loggedConnection = _connection.LoginMilestoneSdk(connectionRequest);

                if (loggedConnection?.MilestoneToken == null)
                {
                    return ServiceStatus.Unknown;
                }

                var apiUri = _connection.GetApiConnectionUri(managedSite.DataSource.ServerAddress.AbsoluteUri);

                var httpClient = _connection.GetHttpClientInstance(apiUri);

                var serviceClient = new ServiceStatusClient(httpClient);

                var task = serviceClient.StatusAsync(loggedConnection.MilestoneToken, new ServiceStateRequest { ServiceTypeId = serviceTypeId });

                // Blocking on Result wraps request failures in an AggregateException, caught below
                // with its inner exception logged at debug level.
                var result = task.Result;

                UpdateStatus(managedSite, result, serviceTypeId);

                return result;
            }
            catch (AggregateException ex)
            {
                Logger.Debug(ex.InnerException);
                Logger.Error($"Could not GET {nameof(ServiceTypeId)} status. Site: {managedSite.DataSource.SiteId}, {ex.Message}");
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not GET {nameof(ServiceTypeId)} status. Site: {managedSite.DataSource.SiteId}, {ex.Message}");
            }

            // Reached only after an exception, so a failed request reports Error and the site's
            // stored status is not updated.
            return ServiceStatus.Error;
        }

        public ServiceStatus Start(ManagedSiteModel managedSite, ServiceTypeId serviceTypeId)
        {
            var service = System.Enum.GetName(typeof(ServiceTypeId), serviceTypeId);

            try
            {
                Logger.Debug($"Start service, {service}, Site Id: {managedSite.DataSource.SiteId}");

                // Unlike GetStatus, no token check is made here; a null connection passes a null
                // token to StartAsync.
                var connection = _connection.GetConnection(managedSite.DataSource);

                // If StartServiceClient returned null, calling StartAsync throws here and the
                // general catch returns Error.
                var task = StartServiceClient(managedSite).StartAsync(connection?.MilestoneToken, new ServiceStateRequest { ServiceTypeId = serviceTypeId });

                var result = task.Result;

                UpdateStatus(managedSite, result, serviceTypeId);

                return result;
            }
            catch (AggregateException ex)
            {
                Logger.Debug(ex.InnerException);
                Logger.Error($"Could not START {service}, SiteId:{managedSite.DataSource.SiteId}, {ex.Message}");
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not START {service}, SiteId:{managedSite.DataSource.SiteId}, {ex.Message}");
            }

            return ServiceStatus.Error;
        }

        public ServiceStatus Stop(ManagedSiteModel managedSite, ServiceTypeId serviceTypeId)
        {
            var service = System.Enum.GetName(typeof(ServiceTypeId), serviceTypeId);

            try
            {
                Logger.Debug($"Stop service, {service}, Site Id: {managedSite.DataSource.SiteId}");

                var connection = _connection.GetConnection(managedSite.DataSource);

                // Uses the same client factory as Start, so a null client ends in Error the same
                // way.
                var task = StartServiceClient(managedSite).StopAsync(connection?.MilestoneToken, new ServiceStateRequest { ServiceTypeId = serviceTypeId });

                var result = task.Result;

                UpdateStatus(managedSite, result, serviceTypeId);

                return result;
            }
            catch (AggregateException ex)
            {
                Logger.Debug(ex.InnerException);
                Logger.Error($"Could not STOP {service}, SiteId:{managedSite.DataSource.SiteId}, {ex.Message}");
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not STOP {service}, SiteId:{managedSite.DataSource.SiteId}, {ex.Message}");
            }

            return ServiceStatus.Error;
        }

        #region private methods

        /// <summary>
        /// Builds a new client on each call; any failure while resolving the URI or the HTTP client
        /// is logged and yields null.
        /// </summary>
        private ServiceStatusClient StartServiceClient(ManagedSiteModel managedSite)
        {
            try
            {
                var apiUri = _connection.GetApiConnectionUri(managedSite.DataSource.ServerAddress.AbsoluteUri);

                var httpClient = _connection.GetHttpClientInstance(apiUri);

                return new ServiceStatusClient(httpClient);
            }
            catch (Exception ex)
            {
                Logger.Error("Unable to create ServiceClient. " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Only LiveMonitoring and ServiceHost statuses are stored on the site; other service types
        /// leave the model unchanged. Example: a ServiceHost result equal to the value the site
        /// already holds sets nothing and raises no event.
        /// </summary>
        private void UpdateStatus(ManagedSiteModel managedSite, ServiceStatus status, ServiceTypeId serviceTypeId)
        {
            // LiveMonitoring returns early, so it never reaches the ServiceHost check.
            if (serviceTypeId == ServiceTypeId.LiveMonitoring)
            {
                if (managedSite.LiveMonitoringServiceStatus != status)
                {
                    managedSite.LiveMonitoringServiceStatus = status;

                    // refresh subscription icon
                    ManagedSiteEventMessenger.RaiseLiveMonitoringStatusUpdateEvent(new ManagedSiteEventArgs(managedSite.DataSource.SiteId, managedSite.DataSource.SiteId));
                }

                return;
            }

            if (serviceTypeId != ServiceTypeId.ServiceHost)
                return;

            if (managedSite.ServiceHostServiceStatus != status)
            {
                managedSite.ServiceHostServiceStatus = status;

                // refresh service icon
                ManagedSiteEventMessenger.RaiseServiceHostStatusUpdateEvent(new ManagedSiteEventArgs(managedSite.DataSource.SiteId, managedSite.DataSource.SiteId));
            }
        }

        #endregion
    }
}
