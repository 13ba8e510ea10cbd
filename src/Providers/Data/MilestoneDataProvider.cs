/*
 * Caches per-site management data in SiteModel entries keyed by site id, fetching it through each
 * site's service client with a token from the token provider. AddSite must run for a site first,
 * because almost every other member indexes Sites[siteId], and the Dictionary indexer throws
 * KeyNotFoundException for an unknown id. GetHardwareModels fills a site's Servers and Devices.
 * The brand methods, ProcessServerCameraStorage and the statistics refresh then read or update
 * those lists in place. The licensed channel count from the license provider limits how many
 * hardware units a listing request may claim.
 */
namespace ManagementToolbox.Providers.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using TaltaVo.Models;
	using TaltaVo.Models.Enum;
	using TaltaVo.Models.Request;
	using TaltaVo.Models.Response;

	using log4net;

	using ManagementToolbox.TaltaVoService;
	using ManagementToolbox.Helpers;
	using ManagementToolbox.Managers.Settings;
	using ManagementToolbox.Models;
	using ManagementToolbox.Models.Login;
	using ManagementToolbox.Models.Site;
	using ManagementToolbox.Providers.Security;

	using VideoOS.ConfigurationAPI;
	using VideoOS.Platform;
	using VideoOS.Platform.ConfigurationItems;

	using Environment = VideoOS.Platform.SDK.Environment;

	public class MilestoneDataProvider : IMilestoneDataProvider, IDataFeedProvider, IBaseProvider
	{
		protected readonly ILog Logger = LogManager.GetLogger(typeof(MilestoneDataProvider));

		private readonly ITokenProvider _tokenProvider;

		private readonly ILicenseProvider _licenseProvider;

		/// <summary>
		/// One brand list per site id, written only by LoadBrands, which replaces a site's entry
		/// instead of merging into it.
		/// </summary>
		private readonly Dictionary<Guid, List<BrandModel>> _cachedBrandModels;

		private readonly IPrivoRio _settings;

		/// <summary>
		/// Sent as LastRunDate with every hardware listing request; only the constructor assigns
		/// it.
		/// </summary>
		private DateTime _lastRunDate;

		/// <summary>
		/// Only AddSite locks this dictionary; the other members read and write it without a lock.
		/// </summary>
		private readonly Dictionary<Guid, SiteModel> _sites;

		#region Constructors

		public MilestoneDataProvider(ITokenProvider token, ILicenseProvider license, IPrivoRio settings)
		{
			_licenseProvider = license;
			_tokenProvider = token;
			_cachedBrandModels = new Dictionary<Guid, List<BrandModel>>();
			_settings = settings;
			_lastRunDate = DateTime.MinValue;
			_sites = new Dictionary<Guid, SiteModel>();
		}

		#endregion

		/// <summary>
		/// Returns the live dictionary rather than a copy, so callers share and can change this
		/// provider's state.
		/// </summary>
		public Dictionary<Guid, SiteModel> Sites
		{
			get
			{
				return _sites;
			}
		}

		#region Methods
		/// <summary>
		/// A site id that is already present is ignored, so the first login and service client stay
		/// in place. The SiteItem comes from login.Site, so a null login throws here.
		/// </summary>
		public void AddSite(Guid siteId, UserLoginModel login, ManagementServiceClient service)
		{
			lock (_sites)
			{
				if (!_sites.TryGetValue(siteId, out SiteModel model))
				{
					_sites.Add(siteId, new SiteModel
											{
												Id = siteId,
												LastUpdatedDate = DateTime.Now,
												LoginModel = login,
												ServiceClient = service,
												SiteItem = login.Site
					});
				}
			}
		}

		public ConfigurationItem GetItem(Guid siteId, string path)
		{
			// Reloads the SDK configuration for the site before reading the item through that
			// site's API client.
			Environment.ReloadConfiguration(Sites[siteId].SiteItem.FQID);
			ConfigurationItem item = Sites[siteId].LoginModel.MilestoneApiClient.GetItem(path);
			return item;
		}

		/// <summary>
		/// Replaces the site's cached Groups with the server's answer and stamps each group with
		/// siteId. Failures are logged as fatal and rethrown.
		/// </summary>
		public void GetDeviceGroups(Guid siteId, FilterRequest filter)
		{
			try
			{
				DeviceGroupsRequest request = new DeviceGroupsRequest()
												  {
													  Filter = filter,
													  Token = _tokenProvider.GetToken(siteId)
												  };
				SiteModel site = Sites[siteId];
				GetDeviceGroupsResponse response = site.ServiceClient.GetDeviceGroups(request);
				site.Groups = response.DeviceGroupModels;

				foreach (DeviceGroupModel deviceGroupModel in site.Groups)
				{
					deviceGroupModel.SiteId = siteId;
				}
			}
			catch (Exception ex)
			{
				Logger.Fatal(ex);
				throw;
			}
		}

		/// <summary>
		/// Reads a single group without caching it. Any failure, including an unknown site id, is
		/// logged and turns into a null return.
		/// </summary>
		public DeviceGroupModel GetDeviceGroup(Guid siteId, string groupId)
		{
			DeviceGroupModel deviceGroup = null;
			try
			{
				DeviceGroupRequest request = new DeviceGroupRequest()
				{
					Id = groupId,
					Token = _tokenProvider.GetToken(siteId)
				};
				GetDeviceGroupResponse response = Sites[siteId].ServiceClient.GetDeviceGroup(request);
				deviceGroup = response.DeviceGroup;
			}
			catch (Exception ex)
			{
				Logger.Fatal(ex);
			}

			return deviceGroup;
		}

		public List<DeviceGroupModel> DeviceGroupParentModels(Guid siteId)
		{
			// Top-level groups are those with a null or empty ParentId, taken from the list that
			// GetDeviceGroups last stored.
			return Sites[siteId].Groups.Where(w => string.IsNullOrEmpty(w.ParentId)).ToList();
		}

		public List<BrandModel> Brands(Guid siteId)
		{
			// A dictionary holds at most one entry per key, so this matches zero or one list. A
			// cached empty list still counts as a hit and is returned without reloading.
			List<KeyValuePair<Guid, List<BrandModel>>> models = _cachedBrandModels.Where(w => w.Key.Equals(siteId)).ToList();
			if (!models.Any())
			{
				return LoadBrands(siteId);
			}
			return models.SelectMany(sm => sm.Value).ToList();
		}

		/// <summary>
		/// Rebuilds the cache for every known site, then flattens all cached lists, including lists
		/// for ids no longer in Sites.
		/// </summary>
		public List<BrandModel> Brands()
		{
			foreach (KeyValuePair<Guid, SiteModel> kvp in Sites)
			{
				LoadBrands(kvp.Key);
			}

			return _cachedBrandModels.SelectMany(sm => sm.Value).ToList();
		}

		/// <summary>
		/// Builds one BrandModel per distinct camera brand, sorted by name, with that brand's
		/// trimmed, distinct, sorted model names. For example, cameras of brand A with models "X ",
		/// "X" and "Y" give A with [X, Y]. If an exception occurs, the brands built so far are
		/// returned and the cache is left as it was.
		/// </summary>
		private List<BrandModel> LoadBrands(Guid siteId)
		{
			List<BrandModel> brands = new List<BrandModel>();
			try
			{
				List<DeviceModel> devices = Sites[siteId].Devices;

				foreach (string brand in devices.Where(w => w.DeviceType == NodeType.Camera).Select(s => s.Brand).Distinct().OrderBy(o => o).ToList())
				{
					Logger.Debug("Brand: " + brand);
					List<string> models = Sites[siteId].Devices.Where(w => w.DeviceType == NodeType.Camera && w.Brand.Equals(brand)).Select(s => s.ModelName.Trim()).Distinct().OrderBy(o => o).ToList();
					BrandModel brandModel = new BrandModel
					{
						Name = brand,
						Models = models,
						SiteId = siteId
					};
					brands.Add(brandModel);
				}

				// Add alone would throw ArgumentException on a repeated key, so the old entry is
				// removed first.
				if (_cachedBrandModels.ContainsKey(siteId))
				{
					_cachedBrandModels.Remove(siteId);
				}

				_cachedBrandModels.Add(siteId, brands);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}

			return brands;
		}

		public void GetHardwareModels(Guid siteId, FilterRequest filterRequest)
		{
			try
			{
				int licensedChannelCount = _licenseProvider.ChannelCount;

				// Remaining licence equals the licensed count minus the distinct hardware ids
				// across all sites. Example: a licence of 100 with site A using 30 and site B
				// using 20 leaves 50.
				int channels = Sites != null ? (licensedChannelCount - Sites.Sum(kvp => kvp.Value.Devices.Select(s => s.HardwareId).Distinct().Count())) : licensedChannelCount;

				// The requested site's own hardware is added back, because this refresh replaces
				// it. Continuing the example, a request for A gets 50 + 30 = 80. When nothing is
				// in use, channels is still 100 and nothing is added.
				if (Sites != null && Sites.ContainsKey(siteId) && channels < licensedChannelCount)
				{
					channels += Sites[siteId].Devices.Select(s => s.HardwareId).Distinct().Count();
				}
				
				HardwareListingRequest request = new HardwareListingRequest
													 {
														 Token = _tokenProvider.GetToken(siteId),
														 LicenseDeviceCount = Math.Max(0, channels),
														 LastRunDate = _lastRunDate,
														 Filter = filterRequest,
													 };
				GetHardwareListResponse serverResponse = Sites[siteId].ServiceClient.GetHardwareList(request);

				List<ServerModel> servers = new List<ServerModel>();
				foreach (ServerModel server in serverResponse.ServerModels)
				{
					server.SiteId = siteId;
					servers.Add(server);
				}
				List<DeviceModel> devices = new List<DeviceModel>();
				foreach (DeviceModel device in serverResponse.DeviceModels)
				{
					device.SiteId = siteId;
					devices.Add(device);
				}
				// Servers are ordered by the padded name from CommonHelper.PadNumbers rather than
				// by the raw name.
				servers = servers.OrderBy(o => CommonHelper.PadNumbers(o.Name)).ToList();
				SiteModel site = Sites[siteId];
				// Carries DeviceStatistics and WebServiceOnline over from the previous server with
				// the same Id. This keeps the data stored by ProcessServerCameraStorage across a
				// refresh.
				if (site.Servers.Any())
				{
					foreach (ServerModel serverModel in servers)
					{
						ServerModel oldModel =site.Servers.FirstOrDefault(e => e.Id == serverModel.Id);
						if (oldModel != null)
						{
							serverModel.DeviceStatistics = oldModel.DeviceStatistics;
							serverModel.WebServiceOnline = oldModel.WebServiceOnline;
						}
					}
				}
				site.Servers = servers;
				// Hardware is reset to an empty list. GetHardwareSettingsModels only requests ids
				// that are present in this list.
				site.Hardware = new List<HardwareModel>();
				site.Devices = devices;
				site.LastUpdatedDate = DateTime.UtcNow;
				int channelsUsed = site.Devices.Select(s => s.HardwareId).Distinct().Count();
				// Used channels are capped at the channel allowance and floored at zero. With
				// channels 20 and 30 distinct hardware ids, 20 is stored; with channels 80, 30 is
				// stored.
				site.HardwareChannelsUsedCount = Math.Max(0, channels < channelsUsed ? channels : channelsUsed);
				Environment.ReloadConfiguration(Sites[siteId].SiteItem.FQID);
			}
			catch (Exception ex)
			{
				Logger.Fatal(ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike GetLatestServerInfo, this method logs exceptions and swallows them instead of
		/// rethrowing.
		/// </summary>
		public void LoadHardwareSettings(Guid siteId, List<string> hardwareIds)
		{
			try
			{
				this.Logger.Info("Entering LoadHardwareSettings");
				this.GetHardwareSettingsModels(siteId, hardwareIds);
				this.Logger.Info("Exiting LoadHardwareSettings");
			}
			catch (Exception ex)
			{
				Logger.Fatal(ex);
			}
		}

		public void GetLatestServerInfo(Guid siteId)
		{
			try
			{
				this.GetServerStatistics(siteId);
			}
			catch (Exception ex)
			{
				Logger.Fatal(ex);
				throw;
			}
		}

		private void GetServerStatistics(Guid siteId)
		{
			try
			{
				ServerStatisticsRequest request = new ServerStatisticsRequest()
												  {
													  Token = _tokenProvider.GetToken(siteId),
													  IncludeInterconnect = _settings.Config.IncludeInterconnect
												  };
				List<ServerModel> serverModels = Sites[siteId].ServiceClient.GetServerStatistics(request).ServerModels;
				foreach (ServerModel serverModel in serverModels.ToList().OrderBy(o => o.Name))
				{
					// All is used only for its side effect. The lambda returns true, so every
					// cached server with a matching Id gets the new statistics copied onto it.
					// Servers in the response that are not in the cache are skipped, and flag is
					// never read.
					bool flag = Sites[siteId].Servers.Where(w => w.Id.Equals(serverModel.Id)).All(a =>
						{
							a.Name = serverModel.Name;
							a.HardwareCount = serverModel.HardwareCount;
							a.HardwareEnabledCount = serverModel.HardwareEnabledCount;
							a.HardwareDisabledCount = serverModel.HardwareDisabledCount;
							a.CameraCount = serverModel.CameraCount;
							a.CameraEnabledCount = serverModel.CameraEnabledCount;
							a.CameraDisabledCount = serverModel.CameraDisabledCount;
							a.DeviceCount = serverModel.DeviceCount;
							a.DeviceEnabledCount = serverModel.DeviceEnabledCount;
							a.DeviceDisabledCount = serverModel.DeviceDisabledCount;
							a.ServerDiskDetails = serverModel.ServerDiskDetails;
							a.RecordingStorages = serverModel.RecordingStorages;
							a.WebserviceUrl = serverModel.WebserviceUrl;
							return true;
						});
				}
			}
			catch (Exception ex)
			{
				Logger.Fatal(ex);
				throw;
			}
		}

		private void GetHardwareSettingsModels(Guid siteId, List<string> hardwareIds)
		{
			// Requests only cached hardware whose id matches one of hardwareIds, ignoring case,
			// and whose Streams is still null, so hardware already loaded is not fetched again.
			// Errors while building the request are not caught here and reach
			// LoadHardwareSettings.
			HardwareSettingsRequest request = new HardwareSettingsRequest
												  {
													  Token = _tokenProvider.GetToken(siteId),
													  HardwareIds = Sites[siteId].Hardware.Where(w => hardwareIds.Any(a => w.Id.Equals(a, StringComparison.InvariantCultureIgnoreCase)) && (w.Streams == null)).Select(s => s.Id).ToList()
												  };
			// Nothing matched, so no service call is made.
			if (!request.HardwareIds.Any())
			{
				return;
			}

			try
			{
				foreach (HardwareModel settingsResponseHardwareModel in Sites[siteId].ServiceClient.GetHardwareSettings(request).HardwareModels)
				{
					HardwareModel model = Sites[siteId].Hardware.FirstOrDefault(hw => hw.Id.Equals(settingsResponseHardwareModel.Id, StringComparison.InvariantCultureIgnoreCase));
					if (model != null)
					{
						// Only Streams is copied onto the cached model; returned ids with no
						// cached match are dropped.
						model.Streams = settingsResponseHardwareModel.Streams;
					}
				}
			}
			catch(Exception ex)
			{
				Logger.Error(ex);
			}
		}

		/// <summary>
		/// Returns null for a null server or an unknown site. Otherwise it returns the same
		/// instance. That instance is updated only when the statistics report the web service as
		/// online and include at least one device statistic; in every other case, including errors,
		/// which are logged, the previous values stay.
		/// </summary>
		public ServerModel ProcessServerCameraStorage(ServerModel serverModel)
		{
			try
			{

				if (serverModel == null)
				{
					return null;
				}
				if (!Sites.ContainsKey(serverModel.SiteId))
				{
					return null;
				}
				
				// DeviceIds lists this server's cameras, with ServerId compared without regard to
				// case.
				StorageStatisticsRequest request = new StorageStatisticsRequest
													  {
														  Token = this._tokenProvider.GetToken(serverModel.SiteId),
														  ServerId = serverModel.Id,
														  ServerName = serverModel.Name,
														  WebserviceUrl = serverModel.WebserviceUrl,
														  DeviceIds = Sites[serverModel.SiteId].Devices.Where(w => w.DeviceType == NodeType.Camera
																												   && w.ServerId.Equals(serverModel.Id, System.StringComparison.InvariantCultureIgnoreCase)).Select(s => s.DeviceId).ToList()
													  };
				ServerModel statisticsModel = Sites[serverModel.SiteId].ServiceClient.GetStorageStatistics(request).ServerModel;
				if (statisticsModel != null)
				{
					if (statisticsModel.WebServiceOnline)
					{
						if (statisticsModel.DeviceStatistics != null)
						{
							if (statisticsModel.DeviceStatistics.Any())
							{
								serverModel.WebServiceOnline = statisticsModel.WebServiceOnline;
								serverModel.DeviceStatistics = statisticsModel.DeviceStatistics;
							}
						}
					}
				}
				
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}

			return serverModel;
		}

		/// <summary>
		/// Reads camera groups from the ManagementServer stored on the site model; this class never
		/// assigns that property.
		/// </summary>
		public List<CameraGroup> GetCameraGroupModels(Guid siteId)
		{
			return this.CurrentMilestoneSystem(siteId).CameraGroupFolder.CameraGroups.ToList();
		}

		private ManagementServer CurrentMilestoneSystem(Guid siteId)
		{
			return Sites[siteId].ManagementServer;
		}

		/// <summary>
		/// Does nothing: the site dictionary and brand cache are left intact.
		/// </summary>
		public void Reset()
		{
		}

		#endregion
	}
}
