/*
 * Applies stream driver settings to cameras through the configuration API and merges setting and
 * stream lists for display. SaveDeviceSettings records the site, worker and device list in fields,
 * queues one thread-pool item per index and blocks on a ManualResetEvent. Each item edits one
 * camera's Halo stream properties, saves them and updates shared counters and the result list. The
 * item that brings the outstanding count to zero releases the waiting caller; the others report
 * progress. SaveHaloSettings separately writes a connection URI on the hardware-level Halo driver
 * item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using TaltaVo.Models;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Integration;
using ManagementToolbox.Properties;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform.ConfigurationItems;
using Enum = ManagementToolbox.Enum;

namespace ManagementToolbox.Managers.Device
{
	public class DeviceManager : IDeviceManager, IBaseManager
	{
		protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(Program));
		private readonly ICacheManager _cache;
		private readonly IConfigApiClientProvider _config;
		private readonly ILoginManager _login;
		private readonly IMilestoneDataProvider _data;
		private readonly IPrivoRio _settings;
		private readonly IDriverConfiguration _driver;
		/// <summary>
		/// Waited on by SaveSettings and set only by the work item that brings _threadCount to
		/// zero.
		/// </summary>
		private ManualResetEvent _semaphore;
		/// <summary>
		/// Work items still outstanding, decremented with Interlocked so the last one can be
		/// detected and the progress figure computed.
		/// </summary>
		private int _threadCount;
		private BackgroundWorker _worker;
		private List<SettingUpdateRowModel> _devicesSettings;
		private string _loadingText;
		private int _numberOfDevices;
		private Guid _siteId;
		/// <summary>
		/// Success and failure totals, changed only through Interlocked because work items run
		/// concurrently.
		/// </summary>
		private int _totalComplete;
		private int _totalFailed;
		/// <summary>
		/// Shared by all work items; additions to Results are made under lock on this object.
		/// </summary>
		private ResultModel _results;

		public DeviceManager(IConfigApiClientProvider config, IStatusManager stateManager, ICacheManager cache,
			ILoginManager login, IMilestoneDataProvider data, IPrivoRio settings, IDriverConfiguration driver)
		{
			_config = config;
			_cache = cache;
			_login = login;
			_data = data;
			_driver = driver;
			_settings = settings;
		}


		/// <summary>
		/// Blocks until every queued work item has finished, then copies the counters into the
		/// result. Any exception is logged as fatal and the totals are still returned.
		/// </summary>
		public ResultModel SaveDeviceSettings(Guid siteId, List<SettingUpdateRowModel> deviceSettings,
			BackgroundWorker workerThread)
		{
			try
			{
				Logger.Info("-> SaveDeviceSettings");
				SaveSettings(siteId, deviceSettings, workerThread);
				Logger.Info("<- SaveDeviceSettings");
			}
			catch (Exception exception)
			{
				Logger.Fatal(exception);
			}

			_results.TotalComplete = _totalComplete;
			_results.TotalFailed = _totalFailed;
			return _results;
		}

		public List<SettingDefinition> GetSettingOptions(IEnumerable<SettingDefinition> settings)
		{
			return ConsolidateMotionSettings(settings);
		}

		public List<DeviceStreamModel> GetStreamOptions(IEnumerable<DeviceStreamModel> streams)
		{
			return ConsolidateStreams(streams);
		}


		/// <summary>
		/// Wraps SetHaloDriverSettings so an exception becomes an error entry carrying the
		/// exception message.
		/// </summary>
		public ResultEntryModel SaveHaloSettings(Hardware hardware, HardwareAddModel model)
		{
			var ret = new ResultEntryModel();
			try
			{
				ret = SetHaloDriverSettings(hardware, model);
			}
			catch (Exception e)
			{
				ret.Status = Enum.NotificationType.MessageError;
				ret.ErrorText = e.Message;
				Logger.Error(e);
			}

			return ret;
		}

		/// <summary>
		/// Writes the configured connection URI into the camera's hardware-level Halo driver item.
		/// Each missing step (settings folder, Halo item, property, accepted save) returns an error
		/// entry early, logged at Info level.
		/// </summary>
		private ResultEntryModel SetHaloDriverSettings(Hardware hardware, HardwareAddModel model)
		{
			var result = new ResultEntryModel();
			try
			{
				// The API client comes from the master site of the login session for the model's
				// site.
				var client = _config.GetApiClient(_login.Sessions[model.SiteId].MasterSite);
				var camera = hardware.CameraFolder.Cameras.First();
				if (camera == null)
				{
					result.ErrorText = "Place at least one stream before updating this camera: " + model.Name;
					result.Status = Enum.NotificationType.MessageError;
					Logger.Info(result.ErrorText);
					return result;
				}

				var results = client.GetChildItems("Cameras[" + camera?.Id + "]/DeviceDriverSettingsFolder");
				if (results == null || results.Length < 1)
				{
					result.ErrorText = "Camera does not have any driver settings";
					result.Status = Enum.NotificationType.MessageError;
					Logger.Info(result.ErrorText);
					return result;
				}

				// Only the child whose display name starts with "Halo" and ends with "(Hardware)"
				// holds the hardware-level settings, unlike the per-stream items used in
				// UpdateDeviceSettings.
				var device = results[0].Children.FirstOrDefault(x =>
					x.DisplayName.StartsWith("Halo", StringComparison.InvariantCultureIgnoreCase) && x.DisplayName.EndsWith("(Hardware)",
						StringComparison.InvariantCultureIgnoreCase));
				if (device == null || !device.Properties.Any())
				{
					result.ErrorText = "Camera driver does not contain settings";
					result.Status = Enum.NotificationType.MessageError;
					Logger.Info(result.ErrorText);
					return result;
				}

				// The property is found by the configured connection URI type id together with the
				// configured stream id.
				var test = CommonHelper.GetProperty(device.Properties, _driver.HaloDriverConfig.ConnectionUriTypeId, _driver.HaloDriverConfig.StreamId);
				if (test == null)
				{
					result.ErrorText = "Camera driver does not contain ConnectionUri with StreamID " + _driver.HaloDriverConfig.ConnectionUriTypeId;
					result.Status = Enum.NotificationType.MessageError;
					Logger.Info(result.ErrorText);
					return result;
				}

				test.Value = _driver.HaloDriverConfig.ConnectionUriValue;
				// The changed value takes effect only once SetItem returns a result with
				// ValidatedOk.
				var status = client.SetItem(device);
				if (status == null || !status.ValidatedOk)
				{
					result.ErrorText = "Camera driver settings were not accepted: " + model.Name;
					result.Status = Enum.NotificationType.MessageError;
					Logger.Info(result.ErrorText);
					return result;
				}
				result.Status = Enum.NotificationType.MessageSuccess;
				
			}
			catch (Exception ex)
			{
				result.ErrorText = ex.Message;
				result.Status = Enum.NotificationType.MessageError;
				Logger.Error(result.ErrorText);
			}

			return result;
		}


		/// <summary>
		/// Resets the per-save fields that the work items read, builds the result model, queues the
		/// work items and waits for them.
		/// </summary>
		private void SaveSettings(Guid siteId, List<SettingUpdateRowModel> deviceSettings, BackgroundWorker worker)
		{
			_siteId = siteId;
			_worker = worker;
			_loadingText = "Updated Devices: ";
			_numberOfDevices = deviceSettings.Count;
			var workerCount = CommonHelper.DivRoundUp(_numberOfDevices, 1);

			_results = new ResultModel(siteId, _data.Sites[siteId].Name, _settings);
			_results.GroupingColumnName = "Stream";
			_results.TotalRecords = _numberOfDevices;

			// With no work items, the method returns before the wait, since nothing would ever set
			// the event.
			if (workerCount == 0)
			{
				return;
			}

			_devicesSettings = deviceSettings;
			_semaphore = new ManualResetEvent(false);
			_threadCount = workerCount;
			for (var i = 0; i < workerCount; i++)
			{
				var started = ThreadPool.QueueUserWorkItem(UpdateDeviceSettings, i);
			}

			var success = _semaphore.WaitOne();
		}

		/// <summary>
		/// The thread number passed at queue time is the index of the device row this item handles.
		/// </summary>
		private void UpdateDeviceSettings(object threadNumber)
		{
			try
			{
				var device = _devicesSettings.ElementAtOrDefault((int)threadNumber);
				var client = _config.GetApiClient(_login.Sessions[_siteId].MasterSite);
				var results = client.GetChildItems("Cameras[" + device?.Id + "]/DeviceDriverSettingsFolder");
				// Only a folder with exactly one entry is handled; otherwise the item counts as
				// neither complete nor failed.
				if (results != null && results.Length == 1)
				{
					var camera = results[0];
					
					// The third space-separated word of the stream name is the stream number, e.g.
					// "Video stream 2" gives "2", which must end the Halo child's display name.
					var streamNumber = device.StreamName.Split(' ');
					var streamNo = streamNumber[2];
					var streamId = device.StreamId;
					var deviceSetting = camera.Children.FirstOrDefault(x =>
						x.DisplayName.StartsWith("Halo", StringComparison.InvariantCultureIgnoreCase) && x.DisplayName.EndsWith(streamNo,
							StringComparison.InvariantCultureIgnoreCase));
					if (deviceSetting != null)
					{
						if (deviceSetting.Properties.Any())
						{
							// Each call sets one property in memory; nothing is sent until SetItem
							// below.
							RecursiveSetting(device, deviceSetting, streamId, device.CodecId, device.CodecName);
							RecursiveSetting(device, deviceSetting, streamId, device.FpsId, device.Fps);
							RecursiveSetting(device, deviceSetting, streamId, device.ResolutionId, device.ResolutionValue);
							RecursiveSetting(device, deviceSetting, streamId, device.StreamingModeId, device.StreamingModeName);
							var result = client.SetItem(deviceSetting);
							if (result != null && result.ValidatedOk)
							{
								// The cache is updated only after the server accepts the item.
								_cache.UpdateHardwareSettingsCache(device);
								Interlocked.Increment(ref _totalComplete);
							}
							else
							{
								lock (_results)
								{
									_results.Results.Add(new ResultEntryModel
									{
										Name = device.Name,
										GroupingName = device.StreamName,
										Address = device.Address,
										ErrorText = "Driver settings were not accepted"
									});
								}

								Interlocked.Increment(ref _totalFailed);
							}
						}
						else
						{
							lock (_results)
							{
								_results.Results.Add(new ResultEntryModel
								{
									Name = device.Name,
									GroupingName = device.StreamName,
									Address = device.Address,
									ErrorText = "Failed to detect driver settings"
								});
							}

							Interlocked.Increment(ref _totalFailed);
						}
					}
					else
					{
						lock (_results)
						{
							_results.Results.Add(new ResultEntryModel
							{
								Name = device.Name,
								GroupingName = device.StreamName,
								Address = device.Address,
								ErrorText = "Failed to detect driver settings"
							});
						}

						Interlocked.Increment(ref _totalFailed);
					}
				}
			}
			catch (Exception exception)
			{
				Interlocked.Increment(ref _totalFailed);
				Logger.Error(exception);
			}
			finally
			{
				// Each item decrements the count once, whether it succeeded or threw. With 5
				// devices, an item that leaves 3 outstanding reports "2 / 5". The last item sets
				// the event instead of reporting.
				if (Interlocked.Decrement(ref _threadCount) == 0)
				{
					_semaphore.Set();
				}
				else
				{
					var progress = _numberOfDevices - _threadCount;
					_worker.ReportProgress(0, _loadingText + " " + progress + " / " + _numberOfDevices);
				}
			}
		}


		/// <summary>
		/// Sets one driver property by id and returns whether it was set; an empty value is skipped
		/// and counts as no change.
		/// </summary>
		private bool RecursiveSetting(SettingUpdateRowModel device, ConfigurationItem streamSetting, string streamId, string settingId,
			string settingValue)
		{
			var ret = false;
			if (string.IsNullOrEmpty(settingValue))
			{
				return false;
			}

			try
			{
				// A composite id like "W|H" with value "1920x1080" sets W to 1920 and H to 1080.
				// The returned flag is that of the second part only.
				if (settingId.Contains("|"))
				{
					var values = settingId.Split('|');
					var newValues = settingValue.Split('x');
					var set1 = values[0];
					var val1 = newValues[0];
					var set2 = values[1];
					var val2 = newValues[1];
					ret = RecursiveSetting(device, streamSetting, streamId, set1, val1);
					ret = RecursiveSetting(device, streamSetting, streamId, set2, val2);
					return ret;
				}

				var prop = CommonHelper.GetProperty(streamSetting.Properties, settingId, streamId);
				if (prop != null)
				{
					prop.Value = settingValue;
					ret = true;
				}
				else
				{
					// Each missing property adds its own result entry and failure count,
					// regardless of the later SetItem outcome.
					FailedAdd(device);
					Interlocked.Increment(ref _totalFailed);
				}
			}
			catch (Exception exception)
			{
				Logger.Error(exception);
			}

			return ret;
		}

		private void FailedAdd(SettingUpdateRowModel device)
		{
			lock (_results)
			{
				_results.Results.Add(new ResultEntryModel
				{
					Name = device.Name,
					GroupingName = device.StreamName,
					Address = device.Address,
					ErrorText = "Failed to find compatible setting within Halo driver"
				});
			}
		}


		/// <summary>
		/// Merges setting definitions that describe the same setting, unioning their supported
		/// streams. Device settings match on equal min and max values; all others match on display
		/// name plus case-insensitive name. Returns null for null input.
		/// </summary>
		private List<SettingDefinition> ConsolidateMotionSettings(IEnumerable<SettingDefinition> settings)
		{
			if (settings == null)
			{
				return null;
			}

			var consolSettings = new List<SettingDefinition>();
			foreach (var item in settings)
			{
				SettingDefinition motionSetting;
				var contains = false;
				if (item.SettingType == TaltaVo.Models.Enum.SettingType.Device)
				{
					motionSetting = consolSettings.FirstOrDefault(x =>
						x.MinValue.Equals(item.MinValue) && x.MaxValue.Equals(item.MaxValue));
					contains = motionSetting != null;
				}
				else
				{
					motionSetting = consolSettings.FirstOrDefault(x => x.DisplayName.Equals(item.DisplayName) &&
						x.Name.Equals(item.Name, StringComparison.InvariantCultureIgnoreCase));
					contains = motionSetting != null;
				}

				if (contains)
				{
					// Only streams not already listed are appended, so the merged list stays free
					// of duplicates.
					var res = item.SupportedStreams.Where(y => !motionSetting.SupportedStreams.Contains(y))
						.ToList();
					if (res.Any())
					{
						motionSetting.SupportedStreams.AddRange(res);
					}
				}
				else if (motionSetting == null)
				{
					consolSettings.Add(item);
				}
			}

			// Sorting with AlphaNumericComparer and then reversing yields that comparer's
			// descending order.
			consolSettings.Sort(new AlphaNumericComparer().Compare);
			consolSettings.Reverse();
			return consolSettings;
		}

		/// <summary>
		/// Merges streams with an exactly equal name by joining their Hwid values with commas. The
		/// first occurrence of each name is marked enabled and cloned, and the output is ordered by
		/// name.
		/// </summary>
		private List<DeviceStreamModel> ConsolidateStreams(IEnumerable<DeviceStreamModel> streams)
		{
			var consolStreams = new List<DeviceStreamModel>();
			foreach (var item in streams)
			{
				var stream = consolStreams.FirstOrDefault(x => x.Name.Equals(item.Name));
				var contains = stream != null;


				if (contains)
				{
					{
						// The check is a substring test on the joined string, so an Hwid already
						// contained in it is not appended again.
						if (!stream.Hwid.Contains(item.Hwid))
						{
							stream.Hwid += "," + item.Hwid;
						}
					}
				}

				if (!contains)
				{
					// Enabled is set on the input item before cloning, so the caller's object is
					// changed as well as the copy.
					item.Enabled = true;
					consolStreams.Add(item.Clone());
				}
			}

			consolStreams = consolStreams.OrderBy(x => x.Name).ToList();
			return consolStreams;
		}

		/// <summary>
		/// Nothing to clear: each save starts from fresh counters and results.
		/// </summary>
		public void Reset()
		{
		}
	}
}
