/*
 * Fetches a live monitoring snapshot from a Milestone server. It logs in through the SDK via the
 * connection provider, then calls the live status API with the resulting token. The outcome is
 * returned as a pair of connection state and snapshot. Whenever the login or the call fails, that
 * pair is ConnectionFailed with a null snapshot.
 */
using TaltaVo.API.Client;
using TaltaVo.API.Client.Clients;
using ManagementToolbox.Enum;
using ManagementToolbox.Managers;
using ManagementToolbox.Providers.Connection;
using System;
using System.Collections.Generic;

using log4net;

namespace ManagementToolbox.Providers.Monitoring
{
    public class MonitoringServiceProvider : IMonitoringServiceProvider
    {
        protected readonly ILog Logger = LogManager.GetLogger(typeof(MonitoringServiceProvider));
        private readonly IConnectionProvider _connection;
        public MonitoringServiceProvider(IConnectionProvider connection)
        {
            _connection = connection;
        }

        public KeyValuePair<MonitoringState, CurrentState> GetCurrentState(MilestoneDataSourceResource dataSource, DateTime? lastCheckDate)
        {
            // The default result, returned when either catch block runs.
            var response = new KeyValuePair<MonitoringState, CurrentState>(MonitoringState.ConnectionFailed, null);

            // Used only in log text. A null date gives "None"; otherwise the value is the date's
            // long time string.
            var lastCheck = !lastCheckDate.HasValue ? "None" : lastCheckDate.GetValueOrDefault().ToLongTimeString();
            try
            {
                var request = _connection.GetConnectionRequest(dataSource);

                var login = _connection.LoginMilestoneSdk(request);
                
                if (login == null)
                {
                    Logger.Error($"Unable to login to Milestone Server ({dataSource.ServerAddress})!");
                    return new KeyValuePair<MonitoringState, CurrentState>(MonitoringState.ConnectionFailed, null);
                }
                
                var uri = _connection.GetApiConnectionUri(dataSource.ServerAddress.AbsoluteUri);
                
                var client = new LiveMonitoringStatusClient(_connection.GetHttpClientInstance(uri));
                
                // Blocks on the async call, so its faults arrive as an AggregateException, which
                // the first catch handles.
                var state = client.GetCurrentStateAsync(lastCheckDate,
                                                        login.MilestoneToken).Result;

                // These counts are used only for the debug log.
                var recordingServers = state.RecordingServers.Count;
                var cameras = state.Cameras.Count;

                Logger.Debug($"Thread finished Thread<{dataSource.ServerAddress},{lastCheck},{recordingServers},{cameras}>");

                return new KeyValuePair<MonitoringState, CurrentState>(MonitoringState.Connected, state);

            }
            catch (AggregateException ae)
            {
                // The inner exception holds the actual failure from the async call. Only the
                // summary line is logged at error level.
                Logger.Debug(ae.InnerException);
                Logger.Error($"Failed to perform GetCurrentState on ({dataSource.ServerAddress}) since last check {lastCheck}");
            }
            catch (Exception e)
            {
                // Only the inner exception is attached, which can be null, so the top-level
                // message is logged separately below.
                Logger.Error($"Failed to perform GetCurrentState on ({dataSource.ServerAddress}) since last check {lastCheck}", e.InnerException);
                Logger.Error(e.Message);
            }
            return response;
        }

        public void Reset()
        {
        }
    }
}
