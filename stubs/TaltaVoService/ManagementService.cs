// Stand-in for the maker's management service: answers the operations the toolbox calls from the stand-in
// VMS content (SiteStore). Requests with a token answer for the token's site; the others for the site
// whose host the client addressed.
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using ManagementToolbox.TaltaVoService;
using Newtonsoft.Json.Linq;
using SiteStore;
using TaltaVo.Models;
using TaltaVo.Models.Request;
using TaltaVo.Models.Response;

namespace TaltaVoService
{
    /// <summary>The management service of the stored sites.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class ManagementService : IManagementService
    {
        /// <summary>Record of a site holding the port of its REST API; without it the API shares HTTPS port 443.</summary>
        public const string RestPortRecord = "TorneTroPort";

        #region Operations the toolbox calls

        public int GetTorneTroPort()
        {
            return AddressedSite(site => site.Records.TryGetValue(RestPortRecord, out JToken port) ? port.Value<int>() : 443);
        }

        public GetDeviceGroupsResponse GetDeviceGroups(DeviceGroupsRequest request)
        {
            return TokenSite(request.Token, site => new GetDeviceGroupsResponse { DeviceGroupModels = SiteModels.Groups(site) });
        }

        public GetDeviceGroupResponse GetDeviceGroup(DeviceGroupRequest request)
        {
            return TokenSite(request.Token, site => new GetDeviceGroupResponse
            {
                DeviceGroup = Guid.TryParse(request.Id, out Guid id) ? SiteModels.Group(site, id) : null
            });
        }

        public GetHardwareListResponse GetHardwareList(HardwareListingRequest request)
        {
            return TokenSite(request.Token, site => new GetHardwareListResponse
            {
                ServerModels = site.RecordingServers.Select(server => SiteModels.Server(site, server)).ToList(),
                DeviceModels = site.RecordingServers.SelectMany(server => server.Hardware.SelectMany(hardware =>
                    hardware.Devices.Select(device => SiteModels.Device(site, server, hardware, device)))).ToList()
            });
        }

        public GetServerStatisticsResponse GetServerStatistics(ServerStatisticsRequest request)
        {
            return TokenSite(request.Token, site => new GetServerStatisticsResponse
            {
                ServerModels = site.RecordingServers.Select(server => SiteModels.Server(site, server)).ToList()
            });
        }

        public GetStorageStatisticsResponse GetStorageStatistics(StorageStatisticsRequest request)
        {
            return TokenSite(request.Token, site =>
            {
                RecordingServer server = Guid.TryParse(request.ServerId, out Guid id) ? site.FindRecordingServer(id) : null;
                if (server == null)
                {
                    return new GetStorageStatisticsResponse();
                }

                ServerModel model = SiteModels.Server(site, server);
                // A stopped recording server answers nothing about its storage.
                model.DeviceStatistics = !server.Running ? null : server.Hardware.SelectMany(h => h.Devices)
                    .Where(d => request.DeviceIds == null || request.DeviceIds.Any(r => string.Equals(r, d.Id.ToString(), StringComparison.OrdinalIgnoreCase)))
                    .Select(d => new DeviceStatistics { Id = d.Id.ToString(), ServerName = server.Name, UsedSpace = d.UsedSpace })
                    .ToList();
                return new GetStorageStatisticsResponse { ServerModel = model };
            });
        }

        public HardwareSettingsResponse GetHardwareSettings(HardwareSettingsRequest request)
        {
            return TokenSite(request.Token, site => new HardwareSettingsResponse
            {
                HardwareModels = site.RecordingServers.SelectMany(server => server.Hardware
                        .Where(h => request.HardwareIds.Any(r => string.Equals(r, h.Id.ToString(), StringComparison.OrdinalIgnoreCase)))
                        .Select(h => SiteModels.HardwareWithStreams(server, h)))
                    .ToList()
            });
        }

        public ServerPerformanceResponse GetSystemPerformance()
        {
            return AddressedSite(site => new ServerPerformanceResponse
            {
                Performance = new ServerPerformanceModel
                {
                    CpuUsagePercent = site.ManagementServer.CpuUsagePercent,
                    MemoryUsageRaw = site.ManagementServer.MemoryUsedBytes,
                    MemoryAvailableRaw = site.ManagementServer.MemoryTotalBytes
                }
            });
        }

        #endregion

        #region Operations the toolbox does not call

        public LoginResponse Login(LoginRequest request) => throw NotOffered();
        public LoginTestResponse TestLogin(LoginRequest request) => throw NotOffered();
        public DeleteDeviceGroupResponse DeleteDeviceGroup(DeleteDeviceGroupRequest request) => throw NotOffered();
        public UpdateDeviceGroupResponse CreateDeviceGroup(UpdateDeviceGroupRequest updateRequest) => throw NotOffered();
        public Response RenameDeviceGroups(RenameDeviceGroupRequest updateRequest) => throw NotOffered();
        public HardwareCredentialsResponse GetHardwareCredentials(HardwareCredentialsRequest request) => throw NotOffered();
        public UserDefinedEventAddResponse CreateEvent(UserDefinedEventAddRequest request) => throw NotOffered();
        public UserDefinedEventTriggerResponse TriggerEvent(UserDefinedEventTriggerRequest request) => throw NotOffered();
        public StatusResponse GetDeviceStatuses() => throw NotOffered();

        private static FaultException NotOffered() => new FaultException("The stand-in service does not offer this operation.");

        #endregion

        #region Task forms (the same operations)

        public Task<LoginResponse> LoginAsync(LoginRequest request) => Task.FromResult(Login(request));
        public Task<LoginTestResponse> TestLoginAsync(LoginRequest request) => Task.FromResult(TestLogin(request));
        public Task<GetDeviceGroupsResponse> GetDeviceGroupsAsync(DeviceGroupsRequest request) => Task.FromResult(GetDeviceGroups(request));
        public Task<GetDeviceGroupResponse> GetDeviceGroupAsync(DeviceGroupRequest request) => Task.FromResult(GetDeviceGroup(request));
        public Task<GetServerStatisticsResponse> GetServerStatisticsAsync(ServerStatisticsRequest request) => Task.FromResult(GetServerStatistics(request));
        public Task<GetStorageStatisticsResponse> GetStorageStatisticsAsync(StorageStatisticsRequest request) => Task.FromResult(GetStorageStatistics(request));
        public Task<GetHardwareListResponse> GetHardwareListAsync(HardwareListingRequest request) => Task.FromResult(GetHardwareList(request));
        public Task<DeleteDeviceGroupResponse> DeleteDeviceGroupAsync(DeleteDeviceGroupRequest request) => Task.FromResult(DeleteDeviceGroup(request));
        public Task<UpdateDeviceGroupResponse> CreateDeviceGroupAsync(UpdateDeviceGroupRequest updateRequest) => Task.FromResult(CreateDeviceGroup(updateRequest));
        public Task<Response> RenameDeviceGroupsAsync(RenameDeviceGroupRequest updateRequest) => Task.FromResult(RenameDeviceGroups(updateRequest));
        public Task<HardwareSettingsResponse> GetHardwareSettingsAsync(HardwareSettingsRequest request) => Task.FromResult(GetHardwareSettings(request));
        public Task<HardwareCredentialsResponse> GetHardwareCredentialsAsync(HardwareCredentialsRequest request) => Task.FromResult(GetHardwareCredentials(request));
        public Task<ServerPerformanceResponse> GetSystemPerformanceAsync() => Task.FromResult(GetSystemPerformance());
        public Task<UserDefinedEventAddResponse> CreateEventAsync(UserDefinedEventAddRequest request) => Task.FromResult(CreateEvent(request));
        public Task<UserDefinedEventTriggerResponse> TriggerEventAsync(UserDefinedEventTriggerRequest request) => Task.FromResult(TriggerEvent(request));
        public Task<int> GetTorneTroPortAsync() => Task.FromResult(GetTorneTroPort());
        public Task<StatusResponse> GetDeviceStatusesAsync() => Task.FromResult(GetDeviceStatuses());

        #endregion

        #region Sites

        // Runs the query on the site the (valid, unexpired) token was issued for.
        private static T TokenSite<T>(string token, Func<Site, T> query)
        {
            SessionToken session = Store.CheckToken(token);
            if (session == null)
            {
                throw new FaultException("The token is not valid or has expired.");
            }
            return Store.Read(data => query(data.SiteById(session.SiteId) ?? throw new FaultException("The site of the token no longer exists.")));
        }

        // Runs the query on the site whose host the client addressed.
        private static T AddressedSite<T>(Func<Site, T> query)
        {
            string host = OperationContext.Current.IncomingMessageHeaders.To?.Host;
            return Store.Read(data => query(data.SiteByHost(host) ?? throw new FaultException("No site answers to " + host + ".")));
        }

        #endregion
    }
}
