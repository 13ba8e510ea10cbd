namespace ManagementToolbox.TaltaVoService
{
	using System.CodeDom.Compiler;
	using System.ServiceModel;
	using System.Threading.Tasks;
	using TaltaVo.Models.Request;
	using TaltaVo.Models.Response;

	/// <summary>
	///		Define all Methods and Interaction With the Service.
	/// </summary>
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContract(ConfigurationName = "TaltaVoService.IManagementService")]
	public interface IManagementService
	{
		/// <summary>
		///		Login to the Service. With this Login We wil Create a User-Token to be used for future Interaction
		/// </summary>
		/// <param name="request">Login Information.</param>
		/// <returns>Login Response with a Session Token for future Interaction with the Service</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/Login", ReplyAction = "http://tempuri.org/IManagementService/LoginResponse")]
		LoginResponse Login(LoginRequest request);

		/// <summary>
		///		Login to the Service. With this Login We wil Create a User-Token to be used for future Interaction
		/// </summary>
		/// <param name="request">Login Information.</param>
		/// <returns>Login Response with a Session Token for future Interaction with the Service</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/Login", ReplyAction = "http://tempuri.org/IManagementService/LoginResponse")]
		Task<LoginResponse> LoginAsync(LoginRequest request);

		/// <summary>
		///		Login to the Service. With this Login We wil Create a User-Token to be used for future Interaction
		/// </summary>
		/// <param name="request">Login Information.</param>
		/// <returns>Login Response with a Session Token for future Interaction with the Service</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/TestLogin", ReplyAction = "http://tempuri.org/IManagementService/TestLoginResponse")]
		LoginTestResponse TestLogin(LoginRequest request);

		/// <summary>
		///		Login to the Service. With this Login We wil Create a User-Token to be used for future Interaction
		/// </summary>
		/// <param name="request">Login Information.</param>
		/// <returns>Login Response with a Session Token for future Interaction with the Service</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/TestLogin", ReplyAction = "http://tempuri.org/IManagementService/TestLoginResponse")]
		Task<LoginTestResponse> TestLoginAsync(LoginRequest request);

		/// <summary>
		///		Get Device Groups with a given Parent GUID if any.
		/// </summary>
		/// <param name="request">Device Groups Request Information</param>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetDeviceGroups", ReplyAction = "http://tempuri.org/IManagementService/GetDeviceGroupsResponse")]
		GetDeviceGroupsResponse GetDeviceGroups(DeviceGroupsRequest request);

		/// <summary>
		///		Get Device Groups with a given Parent GUID if any.
		/// </summary>
		/// <param name="request">Device Groups Request Information</param>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetDeviceGroups", ReplyAction = "http://tempuri.org/IManagementService/GetDeviceGroupsResponse")]
		Task<GetDeviceGroupsResponse> GetDeviceGroupsAsync(DeviceGroupsRequest request);

		/// <summary>
		///		Get a Device Group Information/State with the Given GUID if any.
		/// </summary>
		/// <param name="request">Device Group Request Information</param>
		/// <returns>The Device Group</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetDeviceGroup", ReplyAction = "http://tempuri.org/IManagementService/GetDeviceGroupResponse")]
		GetDeviceGroupResponse GetDeviceGroup(DeviceGroupRequest request);

		/// <summary>
		///		Get a Device Group Information/State with the Given GUID if any.
		/// </summary>
		/// <param name="request">Device Group Request Information</param>
		/// <returns>The Device Group</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetDeviceGroup", ReplyAction = "http://tempuri.org/IManagementService/GetDeviceGroupResponse")]
		Task<GetDeviceGroupResponse> GetDeviceGroupAsync(DeviceGroupRequest request);

		/// <summary>
		///		Get Server Information, Returns Total
		///		Server Up time
		///		Network Interface information
		/// </summary>
		/// <param name="request">Request</param>
		/// <returns>Server Statistics</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetServerStatistics", ReplyAction = "http://tempuri.org/IManagementService/GetServerStatisticsResponse")]
		GetServerStatisticsResponse GetServerStatistics(ServerStatisticsRequest request);

		/// <summary>
		///		Get Server Information, Returns Total
		///		Server Up time
		///		Network Interface information
		/// </summary>
		/// <param name="request">Request</param>
		/// <returns>Server Statistics</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetServerStatistics", ReplyAction = "http://tempuri.org/IManagementService/GetServerStatisticsResponse")]
		Task<GetServerStatisticsResponse> GetServerStatisticsAsync(ServerStatisticsRequest request);

		/// <summary>
		///		Get Storage/Disk Information and Report.
		///		Total Disk Space
		///		Total Free Space
		///		File System type
		///		Disk Name
		///		Disk Type
		///		Disk Status
		///		Disk Health
		/// </summary>
		/// <param name="request">Request</param>
		/// <returns>Storage Statistics</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetStorageStatistics", ReplyAction = "http://tempuri.org/IManagementService/GetStorageStatisticsResponse")]
		GetStorageStatisticsResponse GetStorageStatistics(StorageStatisticsRequest request);

		/// <summary>
		///		Get Storage/Disk Information and Report.
		///		Total Disk Space
		///		Total Free Space
		///		File System type
		///		Disk Name
		///		Disk Type
		///		Disk Status
		///		Disk Health
		/// </summary>
		/// <param name="request">Request</param>
		/// <returns>Storage Statistics</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetStorageStatistics", ReplyAction = "http://tempuri.org/IManagementService/GetStorageStatisticsResponse")]
		Task<GetStorageStatisticsResponse> GetStorageStatisticsAsync(StorageStatisticsRequest request);

		/// <summary>
		///		Get a Listing of All Hardware stored in the Device Groups
		///		Can be Filtered By Root, Branch and Length of Branches with the Request
		/// </summary>
		/// <param name="request">Request Node information and if a Recursive Operation is allowed.</param>
		/// <returns>Returns a List of Hardware Devices</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetHardwareList", ReplyAction = "http://tempuri.org/IManagementService/GetHardwareListResponse")]
		GetHardwareListResponse GetHardwareList(HardwareListingRequest request);

		/// <summary>
		///		Get a Listing of All Hardware stored in the Device Groups
		///		Can be Filtered By Root, Branch and Length of Branches with the Request
		/// </summary>
		/// <param name="request">Request Node information and if a Recursive Operation is allowed.</param>
		/// <returns>Returns a List of Hardware Devices</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetHardwareList", ReplyAction = "http://tempuri.org/IManagementService/GetHardwareListResponse")]
		Task<GetHardwareListResponse> GetHardwareListAsync(HardwareListingRequest request);

		/// <summary>
		///		Delete a Device Group with all its List of hardware
		/// </summary>
		/// <param name="request">Device Group information to delete</param>
		/// <returns>Returns a Null Request if the Node to delete is not found or a List of Hardware Devices Removed. Returns Empty List if Node has no hardwares.</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/DeleteDeviceGroup", ReplyAction = "http://tempuri.org/IManagementService/DeleteDeviceGroupResponse")]
		DeleteDeviceGroupResponse DeleteDeviceGroup(DeleteDeviceGroupRequest request);

		/// <summary>
		///		Delete a Device Group with all its List of hardware
		/// </summary>
		/// <param name="request">Device Group information to delete</param>
		/// <returns>Returns a Null Request if the Node to delete is not found or a List of Hardware Devices Removed. Returns Empty List if Node has no hardwares.</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/DeleteDeviceGroup", ReplyAction = "http://tempuri.org/IManagementService/DeleteDeviceGroupResponse")]
		Task<DeleteDeviceGroupResponse> DeleteDeviceGroupAsync(DeleteDeviceGroupRequest request);

		/// <summary>
		///		Create a Device Group from a given Node
		/// </summary>
		/// <param name="updateRequest">Device Group Node Information</param>
		/// <returns>If Node is the same as Request, it is updated and a response sent it, otherwise a new CloneNode is return by the server</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/CreateDeviceGroup", ReplyAction = "http://tempuri.org/IManagementService/CreateDeviceGroupResponse")]
		UpdateDeviceGroupResponse CreateDeviceGroup(UpdateDeviceGroupRequest updateRequest);

		/// <summary>
		///		Create a Device Group from a given Node
		/// </summary>
		/// <param name="updateRequest">Device Group Node Information</param>
		/// <returns>If Node is the same as Request, it is updated and a response sent it, otherwise a new CloneNode is return by the server</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/CreateDeviceGroup", ReplyAction = "http://tempuri.org/IManagementService/CreateDeviceGroupResponse")]
		Task<UpdateDeviceGroupResponse> CreateDeviceGroupAsync(UpdateDeviceGroupRequest updateRequest);

		/// <summary>
		///		Update a Device Group from a given Node
		/// </summary>
		/// <param name="updateRequest">Device Group Node Information</param>
		/// <returns>If Node is the same as Request, it is updated and a response sent it, otherwise a new CloneNode is return by the server</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/RenameDeviceGroups", ReplyAction = "http://tempuri.org/IManagementService/RenameDeviceGroupsResponse")]
		Response RenameDeviceGroups(RenameDeviceGroupRequest updateRequest);

		/// <summary>
		///		Update a Device Group from a given Node
		/// </summary>
		/// <param name="updateRequest">Device Group Node Information</param>
		/// <returns>If Node is the same as Request, it is updated and a response sent it, otherwise a new CloneNode is return by the server</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/RenameDeviceGroups", ReplyAction = "http://tempuri.org/IManagementService/RenameDeviceGroupsResponse")]
		Task<Response> RenameDeviceGroupsAsync(RenameDeviceGroupRequest updateRequest);

		/// <summary>
		///		Get all the Hardware Settings from a Hardware.
		/// </summary>
		/// <param name="request">Hardware Settings Request</param>
		/// <returns>Hardware Settings. This is a List of Key/Value Pair of all Hardware Settings</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetHardwareSettings", ReplyAction = "http://tempuri.org/IManagementService/GetHardwareSettingsResponse")]
		HardwareSettingsResponse GetHardwareSettings(HardwareSettingsRequest request);

		/// <summary>
		///		Get all the Hardware Settings from a Hardware.
		/// </summary>
		/// <param name="request">Hardware Settings Request</param>
		/// <returns>Hardware Settings. This is a List of Key/Value Pair of all Hardware Settings</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetHardwareSettings", ReplyAction = "http://tempuri.org/IManagementService/GetHardwareSettingsResponse")]
		Task<HardwareSettingsResponse> GetHardwareSettingsAsync(HardwareSettingsRequest request);

		/// <summary>
		///		Get all the Hardware Credentials from a Hardware.
		///		Credentials (Username and Password) are returned in this method. Credentials can take sometime to retrieve/calculate
		/// </summary>
		/// <param name="request">Hardware Credentials Request</param>
		/// <returns>Hardware Credentials</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetHardwareCredentials", ReplyAction = "http://tempuri.org/IManagementService/GetHardwareCredentialsResponse")]
		HardwareCredentialsResponse GetHardwareCredentials(HardwareCredentialsRequest request);

		/// <summary>
		///		Get all the Hardware Credentials from a Hardware.
		///		Credentials (Username and Password) are returned in this method. Credentials can take sometime to retrieve/calculate
		/// </summary>
		/// <param name="request">Hardware Credentials Request</param>
		/// <returns>Hardware Credentials</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetHardwareCredentials", ReplyAction = "http://tempuri.org/IManagementService/GetHardwareCredentialsResponse")]
		Task<HardwareCredentialsResponse> GetHardwareCredentialsAsync(HardwareCredentialsRequest request);

		/// <summary>
		///		Get Processor/Memory/Disk Usage from the Service
		/// </summary>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetSystemPerformance", ReplyAction = "http://tempuri.org/IManagementService/GetSystemPerformanceResponse")]
		ServerPerformanceResponse GetSystemPerformance();

		/// <summary>
		///		Get Processor/Memory/Disk Usage from the Service
		/// </summary>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetSystemPerformance", ReplyAction = "http://tempuri.org/IManagementService/GetSystemPerformanceResponse")]
		Task<ServerPerformanceResponse> GetSystemPerformanceAsync();

		/// <summary>
		///		Create a new User define event based on the <see cref="UserDefinedEvents"/>.
		///		If Events exists in the service it will return the cached version of the <see cref="UserDefinedEvents"/>, otherwise a new one
		///		will be created and returned
		/// </summary>
		/// <param name="request">The User Define Event that should be created.</param>
		/// <returns>The Create User Event <see cref="UserDefinedEvents"/>, otherwise, a Null.</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/CreateEvent", ReplyAction = "http://tempuri.org/IManagementService/CreateEventResponse")]
		UserDefinedEventAddResponse CreateEvent(UserDefinedEventAddRequest request);

		/// <summary>
		///		Create a new User define event based on the <see cref="UserDefinedEvents"/>.
		///		If Events exists in the service it will return the cached version of the <see cref="UserDefinedEvents"/>, otherwise a new one
		///		will be created and returned
		/// </summary>
		/// <param name="request">The User Define Event that should be created.</param>
		/// <returns>The Create User Event <see cref="UserDefinedEvents"/>, otherwise, a Null.</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/CreateEvent", ReplyAction = "http://tempuri.org/IManagementService/CreateEventResponse")]
		Task<UserDefinedEventAddResponse> CreateEventAsync(UserDefinedEventAddRequest request);

		/// <summary>
		///		Trigger a User Define Event to then be processed later
		/// </summary>
		/// <param name="request">The Definde User Event Trigger</param>
		/// <returns>A valid response</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/TriggerEvent", ReplyAction = "http://tempuri.org/IManagementService/TriggerEventResponse")]
		UserDefinedEventTriggerResponse TriggerEvent(UserDefinedEventTriggerRequest request);

		/// <summary>
		///		Trigger a User Define Event to then be processed later
		/// </summary>
		/// <param name="request">The Definde User Event Trigger</param>
		/// <returns>A valid response</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/TriggerEvent", ReplyAction = "http://tempuri.org/IManagementService/TriggerEventResponse")]
		Task<UserDefinedEventTriggerResponse> TriggerEventAsync(UserDefinedEventTriggerRequest request);

		/// <summary>
		///		Get the TorneTro Local Port. This method is to be used to retriev the port the TorneTro is running, this
		///		is used to Trigger User defined Event from external sources.
		/// </summary>
		/// <returns>The TorneTro Port</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetTorneTroPort", ReplyAction = "http://tempuri.org/IManagementService/GetTorneTroPortResponse")]
		int GetTorneTroPort();

		/// <summary>
		///		Get the TorneTro Local Port. This method is to be used to retriev the port the TorneTro is running, this
		///		is used to Trigger User defined Event from external sources.
		/// </summary>
		/// <returns>The TorneTro Port</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetTorneTroPort", ReplyAction = "http://tempuri.org/IManagementService/GetTorneTroPortResponse")]
		Task<int> GetTorneTroPortAsync();

		/// <summary>
		///		Get all device status codes by guid
		/// </summary>
		/// <returns>Dictionaries of devices and status codes</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetDeviceStatuses", ReplyAction = "http://tempuri.org/IManagementService/GetDeviceStatusesResponse")]
		StatusResponse GetDeviceStatuses();

		/// <summary>
		///		Get all device status codes by guid
		/// </summary>
		/// <returns>Dictionaries of devices and status codes</returns>
		[OperationContractAttribute(Action = "http://tempuri.org/IManagementService/GetDeviceStatuses", ReplyAction = "http://tempuri.org/IManagementService/GetDeviceStatusesResponse")]
		Task<StatusResponse> GetDeviceStatusesAsync();
	}
}
