namespace ManagementToolbox.TaltaVoService
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.ServiceModel;
	using System.Threading.Tasks;
	using TaltaVo.Models.Request;
	using TaltaVo.Models.Response;

	/// <summary>
	///		Client of the management service of a site (see <see cref="IManagementService"/>).
	///		Each ...Async member runs the synchronous operation on a task: Mono does not complete Task-based operations on a channel.
	/// </summary>
	[DebuggerStepThrough]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public partial class ManagementServiceClient : ClientBase<IManagementService>, IManagementService
	{
		/// <summary>
		///		Client of the endpoint named <paramref name="endpointConfigurationName"/> in the configuration, at <paramref name="remoteAddress"/>.
		/// </summary>
		public ManagementServiceClient(string endpointConfigurationName, string remoteAddress) :
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public LoginResponse Login(LoginRequest request)
		{
			return Channel.Login(request);
		}

		public Task<LoginResponse> LoginAsync(LoginRequest request)
		{
			return Task.Run(() => Channel.Login(request));
		}

		public LoginTestResponse TestLogin(LoginRequest request)
		{
			return Channel.TestLogin(request);
		}

		public Task<LoginTestResponse> TestLoginAsync(LoginRequest request)
		{
			return Task.Run(() => Channel.TestLogin(request));
		}

		public GetDeviceGroupsResponse GetDeviceGroups(DeviceGroupsRequest request)
		{
			return Channel.GetDeviceGroups(request);
		}

		public Task<GetDeviceGroupsResponse> GetDeviceGroupsAsync(DeviceGroupsRequest request)
		{
			return Task.Run(() => Channel.GetDeviceGroups(request));
		}

		public GetDeviceGroupResponse GetDeviceGroup(DeviceGroupRequest request)
		{
			return Channel.GetDeviceGroup(request);
		}

		public Task<GetDeviceGroupResponse> GetDeviceGroupAsync(DeviceGroupRequest request)
		{
			return Task.Run(() => Channel.GetDeviceGroup(request));
		}

		public GetServerStatisticsResponse GetServerStatistics(ServerStatisticsRequest request)
		{
			return Channel.GetServerStatistics(request);
		}

		public Task<GetServerStatisticsResponse> GetServerStatisticsAsync(ServerStatisticsRequest request)
		{
			return Task.Run(() => Channel.GetServerStatistics(request));
		}

		public GetStorageStatisticsResponse GetStorageStatistics(StorageStatisticsRequest request)
		{
			return Channel.GetStorageStatistics(request);
		}

		public Task<GetStorageStatisticsResponse> GetStorageStatisticsAsync(StorageStatisticsRequest request)
		{
			return Task.Run(() => Channel.GetStorageStatistics(request));
		}

		public GetHardwareListResponse GetHardwareList(HardwareListingRequest request)
		{
			return Channel.GetHardwareList(request);
		}

		public Task<GetHardwareListResponse> GetHardwareListAsync(HardwareListingRequest request)
		{
			return Task.Run(() => Channel.GetHardwareList(request));
		}

		public DeleteDeviceGroupResponse DeleteDeviceGroup(DeleteDeviceGroupRequest request)
		{
			return Channel.DeleteDeviceGroup(request);
		}

		public Task<DeleteDeviceGroupResponse> DeleteDeviceGroupAsync(DeleteDeviceGroupRequest request)
		{
			return Task.Run(() => Channel.DeleteDeviceGroup(request));
		}

		public UpdateDeviceGroupResponse CreateDeviceGroup(UpdateDeviceGroupRequest updateRequest)
		{
			return Channel.CreateDeviceGroup(updateRequest);
		}

		public Task<UpdateDeviceGroupResponse> CreateDeviceGroupAsync(UpdateDeviceGroupRequest updateRequest)
		{
			return Task.Run(() => Channel.CreateDeviceGroup(updateRequest));
		}

		public Response RenameDeviceGroups(RenameDeviceGroupRequest updateRequest)
		{
			return Channel.RenameDeviceGroups(updateRequest);
		}

		public Task<Response> RenameDeviceGroupsAsync(RenameDeviceGroupRequest updateRequest)
		{
			return Task.Run(() => Channel.RenameDeviceGroups(updateRequest));
		}

		public HardwareSettingsResponse GetHardwareSettings(HardwareSettingsRequest request)
		{
			return Channel.GetHardwareSettings(request);
		}

		public Task<HardwareSettingsResponse> GetHardwareSettingsAsync(HardwareSettingsRequest request)
		{
			return Task.Run(() => Channel.GetHardwareSettings(request));
		}

		public HardwareCredentialsResponse GetHardwareCredentials(HardwareCredentialsRequest request)
		{
			return Channel.GetHardwareCredentials(request);
		}

		public Task<HardwareCredentialsResponse> GetHardwareCredentialsAsync(HardwareCredentialsRequest request)
		{
			return Task.Run(() => Channel.GetHardwareCredentials(request));
		}

		public ServerPerformanceResponse GetSystemPerformance()
		{
			return Channel.GetSystemPerformance();
		}

		public Task<ServerPerformanceResponse> GetSystemPerformanceAsync()
		{
			return Task.Run(() => Channel.GetSystemPerformance());
		}

		public UserDefinedEventAddResponse CreateEvent(UserDefinedEventAddRequest request)
		{
			return Channel.CreateEvent(request);
		}

		public Task<UserDefinedEventAddResponse> CreateEventAsync(UserDefinedEventAddRequest request)
		{
			return Task.Run(() => Channel.CreateEvent(request));
		}

		public UserDefinedEventTriggerResponse TriggerEvent(UserDefinedEventTriggerRequest request)
		{
			return Channel.TriggerEvent(request);
		}

		public Task<UserDefinedEventTriggerResponse> TriggerEventAsync(UserDefinedEventTriggerRequest request)
		{
			return Task.Run(() => Channel.TriggerEvent(request));
		}

		public int GetTorneTroPort()
		{
			return Channel.GetTorneTroPort();
		}

		public Task<int> GetTorneTroPortAsync()
		{
			return Task.Run(() => Channel.GetTorneTroPort());
		}

		public StatusResponse GetDeviceStatuses()
		{
			return Channel.GetDeviceStatuses();
		}

		public Task<StatusResponse> GetDeviceStatusesAsync()
		{
			return Task.Run(() => Channel.GetDeviceStatuses());
		}
	}
}
