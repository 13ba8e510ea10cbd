/*
 * Loads hardware and its devices from recording servers into tree nodes and hardware models, and
 * updates hardware enabled state and HTTPS settings. Each public operation fills shared fields,
 * queues one thread-pool work item per index and blocks on a ManualResetEvent. The last callback
 * to decrement _want sets that event, and the other callbacks report "done / total" progress
 * through the supplied BackgroundWorker. Because the operations share _want, _doneEvent, _total,
 * _caption and _totalTask, each call must finish before another one starts on the same instance.
 * CountHardware stops loading servers once the loaded hardware count passes a budget taken from
 * the license channel count.
 */
#region

using log4net;
using ManagementToolbox.Components;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform.ConfigurationItems;
using TaltaVo.Models;
using ManagementToolbox.Events;
using RecordingServer = VideoOS.Platform.ConfigurationItems.RecordingServer;
using TaltaVo.Models.Enum;

#endregion

namespace ManagementToolbox.Managers.Hardwares
{
	public class HardwareManager: IHardwareManager
	{
		#region Variables
		protected readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Counters written by several callbacks at once, so they are changed with Interlocked or
		/// under a lock.
		/// </summary>
		private int _complete;
		private int _totalDevices;
		private bool _isGetCameraOnly;
		private ManualResetEvent _doneEvent;
		/// <summary>
		/// Budget of hardware that may still be loaded, computed in CountHardware from the license
		/// channel count; HardwareServerCallback checks it before loading each server.
		/// </summary>
		private int _max;
		/// <summary>
		/// Number of queued work items not yet finished; the callback that brings it to zero
		/// signals _doneEvent.
		/// </summary>
		private int _want;
		private int _successCount;
		private int _failCount;
		private BackgroundWorker _bg;
		private List<KeyValuePair<RecordingServer, object>> _serverUpdateObjs;
		private List<SettingUpdateRowModel> _updateModelData;
		private bool _isEnableHttps;
		private string _caption;
		private int _total;
		private ResultModel _result;
		private DateTime _lastCachedHardwareTime = DateTime.MinValue;
		private List<string> _responses;
		private int _totalTask;
		private BackgroundWorker _workerThread;
		private List<KeyValuePair<RecordingServer, Hardware>> _hardwareList;
		private List<CustomRadTreeNode> _treeNodes;
		private readonly IStatusManager _status;
		private readonly IRecorderManager _recorder;
		private readonly IMilestoneDataProvider _data;
		private readonly ITreeNodeProvider _nodes;
		private readonly ILicenseProvider _license;
		private readonly IPrivoRio _settings;

		/// <summary>
		/// Result of GetHardwareDevices; it is replaced on each call and filled under its own lock
		/// by HardwareCallback.
		/// </summary>
		public List<KeyValuePair<Hardware, object>> HardwareDevices { get; private set; }

		#endregion

		#region Constructor
		public HardwareManager(IStatusManager status
		                       , IRecorderManager recorder
		                       , IMilestoneDataProvider data
		                       , ITreeNodeProvider nodes
		                       , ILicenseProvider license
		                       , IPrivoRio settings)
		{
			_status = status;
			_recorder = recorder;
			_data = data;
			_nodes = nodes;
			_license = license;
			_settings = settings;
		}
		#endregion

		/// <summary>
		/// Exceptions are logged, not rethrown, so the caller gets whatever pairs were collected
		/// before the failure.
		/// </summary>
		public List<KeyValuePair<Hardware, object>> GetHardwareDevices(List<CustomRadTreeNode> items, BackgroundWorker workerThread)
		{
			try
			{
				GetHardwareDevicesInfo(items, workerThread);
			}
			catch (Exception e)
			{
				Logger.Fatal(e);
			}


			return HardwareDevices;
		}

		public List<string> UpdateHardwareStatus(BackgroundWorker workerThread, List<KeyValuePair<RecordingServer, object>> hardware, bool enabled)
		{
			try
			{
				Logger.Info("UpdateHardwareStatus -> Start");
				UpdateHardwareStatusInfo(hardware, enabled, workerThread);
				Logger.Info("UpdateHardwareStatus -> End");
			}
			catch (Exception e)
			{
				Logger.Fatal(e);
			}

			// Holds one SaveStatus response per item that succeeded; failed items add no entry, so
			// the list can be shorter than the input.
			return _responses;
		}

		public ResultModel UpdateHttpsStatus(List<SettingUpdateRowModel> updateModels, bool enableHttps, BackgroundWorker workerThread)
		{
			try
			{
				Logger.Info("UpdateHttpsStatus -> Start");
				// The site is taken from the first row, so all rows are expected to belong to one
				// site.
				UpdateHttpsStatusInfo(updateModels.FirstOrDefault().SiteId, updateModels, enableHttps, workerThread);
				Logger.Info("UpdateHttpsStatus -> End");
			}
			catch (Exception e)
			{
				Logger.Fatal(e);
			}

			// The totals come from the counters the callbacks incremented while
			// UpdateHttpsStatusInfo waited.
			_result.TotalComplete = _complete;
			_result.TotalFailed = _failCount;
			return _result;
		}

		/// <summary>
		/// Builds server and hardware nodes with every device type, because _isGetCameraOnly is
		/// cleared first. A null filter is replaced by a default one whose interconnect flag comes
		/// from the settings.
		/// </summary>
		public void GetHardwareModels(Guid siteId, FilterRequest filter)
		{
			_isGetCameraOnly = false;
			filter = filter ?? new FilterRequest();
			filter.IncludeInterconnect = _settings.Config.IncludeInterconnect;
			_data.GetHardwareModels(siteId, filter);
			CountHardware(siteId);
		}

		/// <summary>
		/// Camera-only mode makes LoadHardware add only camera nodes and show only the enabled
		/// ones. It runs on the calling thread.
		/// </summary>
		public CustomRadTreeNode GetServerHardwareCameraNodes(ServerModel serverModel)
		{
			_isGetCameraOnly = true;
			DeviceModel device = _data.Sites[serverModel.SiteId].Devices.FirstOrDefault(d => d.ServerId.Equals(serverModel.Id, StringComparison.InvariantCultureIgnoreCase));
			CustomRadTreeNode serverNode = _nodes.GetServerNode(device);
			LoadHardware(serverModel.SiteId, serverModel, serverNode);
			return serverNode;
		}

		private void GetHardwareDevicesInfo(List<CustomRadTreeNode> items, BackgroundWorker workerThread)
		{
			HardwareDevices = new List<KeyValuePair<Hardware, object>>();
			_hardwareList = new List<KeyValuePair<RecordingServer, Hardware>>();
			_workerThread = workerThread;
			_caption = "Loading hardware devices ";

			// Sorting by server and then parent places duplicate pairs next to each other, so the
			// loop below only has to compare each node with the previous one.
			_treeNodes = items.OrderBy(node => node.ServerId).ThenBy(node => node.ParentId).ToList();
			_total = _treeNodes.Count;
			_totalTask = _total.DivRoundUp(1);

			// With no nodes the method returns here, before items.First() could throw on an empty
			// list.
			if (_totalTask == 0)
			{
				return;
			}

			Guid siteId = items.First().SiteId;

			string oldServerId = string.Empty;
			string oldParentId = string.Empty;

			foreach (var node in _treeNodes)
			{
				var serverId = node.ServerId.ToLower();
				var parentId = node.ParentId.ToLower();

				// A node with the same server and parent as the previous node is skipped, so each
				// hardware is fetched once. For example, nodes (s1,h1),(s1,h1),(s1,h2) cause two
				// GetHardware calls.
				if (oldServerId.Equals(serverId))
				{
					if (oldParentId.Equals(parentId))
					{
						continue;
					}
				}

				lock (_hardwareList)
				{
					KeyValuePair<RecordingServer, Hardware> hardware = _recorder.GetHardware(siteId, serverId, parentId);
					// Pairs that have no server or no hardware are dropped; HardwareCallback then
					// finds no match for those nodes and adds nothing.
					if (hardware.Key != null && hardware.Value != null)
					{
						_hardwareList.Add(hardware);
					}
					oldServerId = serverId;
					oldParentId = parentId;
				}
			}

			_doneEvent = new ManualResetEvent(false);
			_want = _totalTask;
			for (int i = 0; i < _totalTask; i++)
			{
				ThreadPool.QueueUserWorkItem(HardwareCallback, i);
			}

			// Blocks the worker thread until the last HardwareCallback sets the event.
			_doneEvent.WaitOne();
		}

		private void HardwareCallback(object threadIndex)
		{
			try
			{
				var index = (int)threadIndex;
				// The index given to QueueUserWorkItem selects the tree node, so each callback
				// handles one node, including nodes skipped as duplicates above.
				CustomRadTreeNode node = _treeNodes.ElementAt(index);
				var serverId = node.ServerId;
				var parentId = node.ParentId;
				Guid siteId = node.SiteId;
				var hardware = _hardwareList.FirstOrDefault(c => c.Key.Id.Equals(serverId, StringComparison.InvariantCultureIgnoreCase) &&
				                                  c.Value.Id.Equals(parentId, StringComparison.InvariantCultureIgnoreCase));

				if (hardware.Key != null)
				{
					// The configuration item is looked up by a path built from the node's type and
					// name, not from the matched hardware.
					ConfigurationItem item = GetConfigurationItem(siteId, node.Type, node.Name);

					lock (HardwareDevices)
					{
						HardwareDevices.Add(new KeyValuePair<Hardware, object>(hardware.Value, item));
					}
				}
			}
			catch (Exception e)
			{
				Logger.Fatal(e);
			}
			finally
			{
				int i = Interlocked.Decrement(ref _want);

				if (i == 0)
				{
					_doneEvent.Set();
				}
				else
				{
					// i is the number still running, so t is the number finished. With _total 5,
					// the first callback to end reports "Loading hardware devices 1 / 5". The last
					// one sets the event and reports nothing.
					int t = _total - i;
					_workerThread.ReportProgress(0, _caption + t.ToString() + " / " + _total.ToString());
				}
			}
		}

		private ConfigurationItem GetConfigurationItem(Guid siteId, NodeType type, string name)
		{
			string path = CommonHelper.GetItemPathByType(type, name);
			// Uses the API client from the site's login, so the site must already be present in
			// _data.Sites.
			return _data.Sites[siteId].LoginModel.MilestoneApiClient.GetItemByPath(path);
		}

		private void UpdateHttpsStatusInfo(Guid siteId, List<SettingUpdateRowModel> updateModels, bool enableHttps, BackgroundWorker workerThread)
		{
			_bg = workerThread;
			_caption = "Updating item ";
			_updateModelData = updateModels;
			_total = _updateModelData.Count;
			
			// The result starts with no failures; rows are added only for failed updates.
			_result = new ResultModel(siteId, _data.Sites[siteId].Name, _settings);
			_result.GroupRows = false;
			_result.ShowIpAddress = false;
			_result.TotalRecords = _total;
			_complete = 0;
			_failCount = 0;
			_totalTask = _total.DivRoundUp(1);

			if (_totalTask == 0)
			{
				return;
			}

			_isEnableHttps = enableHttps;
			_doneEvent = new ManualResetEvent(false);
			_want = _totalTask;
			for (int i = 0; i < _totalTask; i++)
			{
				// The flag is sent with each work item and read back through bool.Parse on its
				// string form.
				ThreadPool.QueueUserWorkItem(UpdateStatusCallback, new object[] { i, enableHttps });
			}

			var result = _doneEvent.WaitOne();
		}

		private void UpdateStatusCallback(object threadIndex)
		{
			bool success;
			SettingUpdateRowModel settingUpdateRowModel = null;
			try
			{
				if (threadIndex is object[] index)
				{
					var pos = (int)index[0];
					settingUpdateRowModel = _updateModelData.ElementAtOrDefault(pos);

					// The callback reads its row by index with ElementAtOrDefault.
					success = _status.SaveHttpsStatus(settingUpdateRowModel, bool.Parse(index[1].ToString()));

					lock (_result)
					{
						if (success)
						{
							Interlocked.Increment(ref _complete);
						}
						else
						{
							Interlocked.Increment(ref _failCount);
							_result.TotalFailed += 1;
							// A false return from SaveHttpsStatus is recorded as a failed row with
							// a fixed message.
							_result.Results.Add(new ResultEntryModel { Name = settingUpdateRowModel.Name, Id = settingUpdateRowModel.Id, ErrorText = "Unable to update https_enabled setting. Cannot update server while devices are online." });
						}
					}
				}
			}
			catch (Exception e)
			{
				// An exception counts as a failure in the result as well, using null-safe names
				// because the row may not have been read yet.
				lock (_result)
				{
					_result.TotalFailed += 1;
					_result.Results.Add(new ResultEntryModel { Name = settingUpdateRowModel?.Name, Id = settingUpdateRowModel?.Id, ErrorText = "Unable to update https_enabled setting. Cannot update server while devices are online." });
				}
				Logger.Error(e);
			}
			finally
			{
				if (Interlocked.Decrement(ref _want) == 0)
				{
					_doneEvent.Set();
				}
				else
				{
					// Reads _want again after the decrement, so the number shown can count items
					// finished by other threads in the meantime.
					int x = _total - _want;
					_bg.ReportProgress(0, _caption + x.ToString() + " / " + _total.ToString());
				}
			}
		}

		private void UpdateHardwareStatusInfo(List<KeyValuePair<RecordingServer, object>> hardware, bool enabled, BackgroundWorker workerThread)
		{
			_caption = "Updating item ";
			_bg = workerThread;
			_serverUpdateObjs = hardware;
			_total = _serverUpdateObjs.Count;
			_totalTask = _total.DivRoundUp(1);

			if (_totalTask == 0)
			{
				return;
			}

			_doneEvent = new ManualResetEvent(false);
			_want = _totalTask;
			// _responses is created only when there is work; with an empty input,
			// UpdateHardwareStatus returns the list left from an earlier call, or null.
			_responses = new List<string>();
			for (int i = 0; i < _totalTask; i++)
			{
				ThreadPool.QueueUserWorkItem(UpdateStatusIoCallback, new object[] { i, enabled });
			}

			var result = _doneEvent.WaitOne();
		}

		private void UpdateStatusIoCallback(object threadIndex)
		{
			try
			{
				if (threadIndex is object[] range)
				{
					var pos = (int)range[0];

					KeyValuePair<RecordingServer, object> item = _serverUpdateObjs[pos];
					// SaveStatus receives the object stored with the recording server; the server
					// key itself is not used here.
					var result = _status.SaveStatus(item.Value, bool.Parse(range[1].ToString()));

					lock (_responses)
					{
						_responses.Add(result);
					}
				}
			}
			catch (Exception e)
			{
				Logger.Fatal(e);
			}
			finally
			{
				int i = Interlocked.Decrement(ref _want);

				if (i == 0)
				{
					_doneEvent.Set();
				}
				else
				{
					int t = _total - i;
					_bg.ReportProgress(0, _caption + t.ToString() + " / " + _total.ToString());
				}
			}
		}

		private void CountHardware(Guid siteId)
		{
			// One work item per server of the site. A site with no servers leaves ServerNodes and
			// the site's hardware lists unchanged.
			_totalTask = _data.Sites[siteId].Servers.Count.DivRoundUp(1);

			if (_totalTask == 0)
			{
				return;
			}

			_totalDevices = _data.Sites[siteId].HardwareCount;
			Logger.Debug(string.Format("My total hardware count = {0}", _totalDevices));
			_doneEvent = new ManualResetEvent(false);
			_want = _totalTask;

			_successCount = 0;
			// ServerNodes is cleared because HardwareServerCallback adds every server node to it
			// again.
			_data.Sites[siteId].ServerNodes.Clear();

			var licenseCameraCount = _license.ChannelCount;
			// Subtraction binds tighter than ??, so a null Sites yields the full channel count.
			// Otherwise the budget is the channel count minus the distinct hardware ids over all
			// sites, e.g. 100 - 40 = 60.
			_max = licenseCameraCount - _data.Sites?.Sum(c => c.Value.Devices.SelectMany(d => d.HardwareId).Distinct().Count()) ?? licenseCameraCount;

			// The site being loaded gets its own hardware back in the budget when any hardware was
			// counted, e.g. 60 + 15 = 75, so its reload is not counted against itself.
			if (_data.Sites != null && _data.Sites.ContainsKey(siteId) && _max < licenseCameraCount)
			{
				_max += _data.Sites[siteId].Devices.SelectMany(d => d.HardwareId).Distinct().Count();
			}

			for (var i = 0; i < _totalTask; i++)
			{
				ThreadPool.QueueUserWorkItem(HardwareServerCallback, new object[] { siteId, i });
			}

			_doneEvent.WaitOne();
		}

		private void HardwareServerCallback(object threadIndex)
		{
            SiteModel site = null;
			var match = -1;
			Guid siteId = Guid.Empty;

            if (threadIndex is object[] range)
			{
				siteId = (Guid)range[0];
				site = _data.Sites[siteId];
				match = (int)range[1];
			}

			try
			{
				// _successCount grows as LoadHardware adds hardware, so servers whose callbacks
				// run after the budget is passed are skipped but still counted down.
				if (site != null
                    && _successCount <= _max)
				{
					var server = site.Servers[match];
					var hardware = site.Devices.FirstOrDefault(d => d.ServerId.Equals(server.Id, StringComparison.InvariantCultureIgnoreCase));
					// A server with no devices gets no node, and LoadHardware does not run for it.
					var serverNode = hardware == null ? null : _nodes.GetServerNode(hardware);

					if (serverNode != null)
					{
						LoadHardware(site.Id, server, serverNode);
						lock (_data.Sites[site.Id].ServerNodes)
						{
							_data.Sites[site.Id].ServerNodes.Add(serverNode);
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.Fatal(e);
			}
			finally
			{
				if (Interlocked.Decrement(ref _want) == 0)
				{
					if (site != null)
					{
                        // Only the last callback does this, after all loading has finished.
                        // Removing empty servers earlier would move the indices other callbacks
                        // use with site.Servers[match].
                        site.Hardware = site.Servers.SelectMany(x => x.HardwareModels).ToList();

						site.Servers.RemoveAll(server => !server.HardwareModels.Any());
						site.LastUpdatedDate = DateTime.Now;
					}
					_doneEvent.Set();
				}
			}
		}

		private void LoadHardware(Guid siteId, ServerModel server, CustomRadTreeNode serverNode)
		{
			SiteModel site = _data.Sites[siteId];
			List<DeviceModel> devices = site.Devices.Where(c => c.ServerId.Equals(server.Id, StringComparison.InvariantCultureIgnoreCase)).ToList();
			// Groups the devices by hardware id and keeps one device per group, so each physical
			// hardware unit is handled once.
			List<DeviceModel> realDevices = devices.GroupBy(k => k.HardwareId).Select(d => d.OrderBy(v => v.HardwareId).First()).ToList();

			foreach (DeviceModel deviceModel in realDevices)
			{
				// A hardware model that already exists on the server is reused, so running this
				// again for a server builds nodes without adding the devices a second time.
				var hardware = server.HardwareModels.FirstOrDefault(h => h.Id.Equals(deviceModel.HardwareId));

				if (hardware == null)
				{
					hardware = new HardwareModel
					{
						Id = deviceModel.HardwareId.ToLower(),
						Name = deviceModel.HardwareName,
						ServerId = deviceModel.ServerId.ToLower(),
						ServerName = deviceModel.ServerName,
						Enabled = deviceModel.HardwareEnabled,
						DeviceType = NodeType.Hardware,
						Username = deviceModel.Username,
						SerialNumber = deviceModel.SerialNumber
                    };

					List<DeviceModel> otherDevices = devices.Where(c => c.HardwareId.Equals(deviceModel.HardwareId)).ToList();
					otherDevices.ForEach(d =>
					{
						if (!string.IsNullOrEmpty(d.HttpsEnabledValue))
						{
							// Only the exact lowercase strings "yes", "1" and "true" turn HTTPS
							// on; an empty value leaves HttpsEnabled unchanged.
							d.HttpsEnabled = d.HttpsEnabledValue.Equals("yes")
							                 || d.HttpsEnabledValue.Equals("1")
							                 || d.HttpsEnabledValue.Equals("true");
						}

						// A device on neither list keeps its current ProvidingVideo value.
						// Guid.Parse throws on a DeviceId that is not a GUID, and the exception
						// ends this LoadHardware call.
						if (site.CamerasRespondingList.Contains(Guid.Parse(d.DeviceId)))
						{
							d.ProvidingVideo = true;
						}
						else if (site.CamerasNotRespondingList.Contains(Guid.Parse(d.DeviceId)))
						{
							d.ProvidingVideo = false;
						}

						CommonHelper.ApplyModelAndDriver(d);
					});

					hardware.Devices.AddRange(otherDevices);

					server.HardwareModels.Add(hardware);
				}

				CustomRadTreeNode node = _nodes.GetHardwareNode(hardware.Devices.FirstOrDefault());

				// The device type is set again for every device, so models reused from an earlier
				// load are filtered by the current _isGetCameraOnly.
				for (var index = 0; index < hardware.Devices.Count; index++)
				{
					DeviceModel d = hardware.Devices[index];
					d.DeviceType = CommonHelper.GetDeviceType(d.InputType);

					if (!_isGetCameraOnly
					    || d.DeviceType == NodeType.Camera)
					{
						CommonHelper.ApplyModelAndDriver(d);

						CustomRadTreeNode item = _nodes.GetDeviceNode(d);
						// In camera-only mode disabled cameras are added but hidden; in full mode
						// every device node is visible.
						item.Visible = !_isGetCameraOnly || d.Enabled;
						node.Nodes.Add(item);
					}
				}
				serverNode.Nodes.Add(node);
				// One increment per hardware unit; this count is both the loading budget check and
				// the progress value.
				var newValue = Interlocked.Increment(ref _successCount);
				Logger.Debug($"_successCount = {newValue}");
				NotifyHardwareComplete(newValue);
			}
		}

		private void NotifyHardwareComplete(int newValue)
		{
			Logger.Debug($"_successCount = {newValue}");
			// Progress is the hardware loaded as a share of the site's HardwareCount, truncated to
			// a whole percent, e.g. 3 of 12 gives 25.
			int value = (int)(((double)newValue / (double)_totalDevices) * 100);
			Logger.Debug($"myValueCalc value = {value}");
			BoringEventMessenger.RaiseHardwareInitProgressChanged(new ProgressValueChangedArgs(value));
		}

		/// <summary>
		/// Nothing to clear: each update starts from fresh counters and results.
		/// </summary>
		public void Reset()
		{
		}
	}
}
