/*
 * Keeps the per-site cache held by the data provider in step with edits to servers, hardware,
 * devices, device streams and device groups. Each public method forwards to a private worker,
 * which looks up the site by its Guid and edits several parallel views of the same data in place:
 * the tree nodes under ServerNodes, the Servers list with its nested hardware and devices, and the
 * flat Hardware and Devices lists. Tree nodes are matched by their Name against the id of the
 * item, found recursively through FindNodes, and device nodes get an icon index chosen from the
 * device type and state. The private workers catch and log every exception instead of throwing, so
 * an error partway through can leave some views changed and others not. Group methods edit the
 * Members lists of a site's groups.
 */
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

using System;
using System.Drawing;
using System.Linq;
using log4net;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Models;


namespace ManagementToolbox.Managers.Cache
{
    /// <summary>
    /// Holds no cached data itself; everything it changes lives in the provider's Sites map, keyed
    /// by site Guid, so every change is visible at once to other holders of that provider.
    /// </summary>
    public class CacheManager : ICacheManager, IBaseManager
    {
        #region Private Methods

		/// <summary>
		/// With isDeleted set, drops every entry of this server from each view; otherwise copies
		/// the server's new name into each view and stamps the current UTC time on each device
		/// reached. No ContainsKey check is made here, so an unknown site ends in the catch below.
		/// </summary>
		private void UpdateServer(DeviceModel model, bool isDeleted)
		{
			try
			{
				var siteId = model.SiteId;
				var serverId = model.ServerId;

				var site = _milestoneDataProvider.Sites[siteId];
				var serverSite = _milestoneDataProvider.Sites[siteId];

				if (isDeleted)
				{
					// Server nodes are matched by Name, which must therefore hold the server id;
					// removing the server also removes all hardware and devices that carry its
					// ServerId.
					_milestoneDataProvider.Sites[siteId].ServerNodes.RemoveAll(n => n.Name.Equals(serverId));
					site.Servers.RemoveAll(s => s.Id.Equals(serverId));
					site.Hardware.RemoveAll(s => s.ServerId.Equals(serverId));
					site.Devices.RemoveAll(s => s.ServerId.Equals(serverId));
				}
				else
				{
					// Only the display Text changes; Name stays the id, so later lookups by id
					// still find the node.
					serverSite.ServerNodes.Where(n => n.Name.Equals(serverId)).ForEach(n =>
					{
						n.Text = model.ServerName;
					});

					// Each view is walked on its own, so a device reachable both through Servers
					// and through Hardware gets its server name and timestamp set on each path.
					site.Servers.Where(s => s.Id.Equals(serverId)).ForEach(s =>
					{
						s.Name = model.ServerName;
						s.HardwareModels.ForEach(h =>
						{
							h.ServerName = model.ServerName;
							h.Devices.ForEach(d =>
							{
								d.ServerName = model.ServerName;
							    d.LastModifiedDate = DateTime.UtcNow;
							});
						});
					});

					site.Hardware.Where(h => h.ServerId.Equals(serverId)).ForEach(h =>
					{
						h.ServerName = model.ServerName;
					    h.Devices.ForEach(d =>
					    {
					        d.ServerName = model.ServerName;
					        d.LastModifiedDate = DateTime.UtcNow;
					    });
					});

				    site.Devices.Where(d => d.ServerId.Equals(serverId)).ForEach(d =>
				    {
				        d.ServerName = model.ServerName;
				        d.LastModifiedDate = DateTime.UtcNow;
				    });
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

        /// <summary>
        /// With isDeleted set, removes the hardware from the tree, from the matching server's
        /// HardwareModels and from the flat lists, together with its devices. The update steps
        /// below are not in an else, so they also run after a deletion, on whatever still matches.
        /// </summary>
        private void UpdateHardware(DeviceModel model, bool isDeleted)
        {
            try
            {
                var siteId = model.SiteId;
                var hardwareId = model.HardwareId;

                var site = _milestoneDataProvider.Sites[siteId];
                var serverSite = _milestoneDataProvider.Sites[siteId];

                if (isDeleted)
                {

                    // The hardware node is looked up by its id below the node of its server.
                    FindNodes(serverSite
                        .ServerNodes
                        .Where(n => n.Name.Equals(model.ServerId)), hardwareId)
                        .ToList()
                        .ForEach(n => n.Remove());

                    // Select is lazy, so ToList is what makes RemoveAll run for each matching
                    // server; the list of removal counts it builds is discarded.
                    site
                        .Servers
                        .Where(s => s.Id.Equals(model.ServerId))
                        .Select(s => s.HardwareModels.RemoveAll(h => h.Id.Equals(hardwareId)))
                        .ToList();

                    site.Hardware.RemoveAll(h => h.Id.Equals(hardwareId));
                    site.Devices.RemoveAll(h => h.HardwareId.Equals(hardwareId));
                }

                // ToList gathers all matches before any node is edited, so the tree is not walked
                // while it changes.
                FindNodes(serverSite
                    .ServerNodes
                    .Where(n => n.Name.Equals(model.ServerId)), hardwareId)
                    .ToList()
                    .ForEach(n =>
                {
                    n.Text = model.HardwareName; 
                    n.IsEnabled = model.HardwareEnabled;
                    n.HttpsEnabled = model.HttpsEnabled;
                });

                // Flat-list devices of this hardware take its name, state, HTTPS flag and Uri.
                site
                    .Devices
                    .Where(d => d.HardwareId.Equals(hardwareId))
                    .ForEach(d =>
                {
                    d.HardwareName = model.HardwareName;
                    d.HardwareEnabled = model.HardwareEnabled;
                    d.HttpsEnabled = model.HttpsEnabled;
                    d.Uri = model.Uri;
                    d.LastModifiedDate = DateTime.UtcNow;
                });

                site
                    .Hardware
                    .Where(h => h.Id.Equals(hardwareId))
                    .ForEach(h =>
                {
                    h.Name = model.HardwareName;
                    h.Enabled = model.HardwareEnabled;

                    h.Devices
                        .ForEach(d =>
                    {
                        d.HardwareName = model.HardwareName;
                        d.HardwareEnabled = model.HardwareEnabled;
                        d.HttpsEnabled = model.HttpsEnabled;
                        // With the hardware disabled, ProvidingVideo becomes null, so the online
                        // or offline state is dropped until the hardware is enabled again.
                        d.ProvidingVideo = model.HardwareEnabled ? model.ProvidingVideo : null;
                        d.LastModifiedDate = DateTime.UtcNow;
                        // Each device of the hardware is passed on to UpdateDevice, which
                        // refreshes its tree node, icon and flat-list entry; this relies on the
                        // device carrying its own SiteId, ServerId and HardwareId. UpdateDevice
                        // logs its own errors, so one failing device does not stop the loop.
                        this.UpdateDevice(d, false);
                    });
                });
            }
            catch (Exception ex)
            {
                this.Logger.Error(ex);
            }
        }

	    /// <summary>
	    /// Finds the device through the flat Hardware list, using ParentId as the hardware id and
	    /// Id as the device id, and returns quietly if either is missing. It then updates the
	    /// active and the available stream whose Hwid equals StreamId; each list is handled on its
	    /// own, and a null setting keeps the stream's current value.
	    /// </summary>
	    private void UpdateHardwareSettings(SettingUpdateRowModel setting)
	    {
            try
            {
                var siteId = setting.SiteId;

                var hardware2 = _milestoneDataProvider.Sites[siteId].Hardware.FirstOrDefault(x => x.Id.Equals(setting.ParentId));
                var device2 = hardware2?.Devices.FirstOrDefault(x => x.DeviceId.Equals(setting.Id));

                if (device2 == null)
                {
                    return;
                }

                var stream2 = device2.StreamsActive.FirstOrDefault(x => x.Hwid.Equals(setting.StreamId));
                if (stream2 != null)
                {
                    // The active stream takes Codec and StreamingMode, while the available stream
                    // below takes CodecName and StreamingModeName.
                    stream2.Codec = setting.Codec ?? stream2.Codec;
                    stream2.Fps = setting.Fps ?? stream2.Fps;
                    // For a Brand whose lower-case form starts with the prefix checked here,
                    // Resolution always takes ResolutionValue, even when that is null; for any
                    // other brand Resolution falls back to its old value when the setting is null.
                    stream2.Resolution = device2.Brand.ToLower().StartsWith("axis") ? setting.ResolutionValue : (setting.Resolution ?? stream2.Resolution);
                    // ResolutionValue is copied without a null fallback, so a null in the setting
                    // clears it.
                    stream2.ResolutionValue = setting.ResolutionValue;
                    stream2.StreamingMode = setting.StreamingMode ?? stream2.StreamingMode;
                    device2.LastModifiedDate = DateTime.UtcNow;
                }
                var stream = device2.StreamsAvailable.FirstOrDefault(x => x.Hwid.Equals(setting.StreamId));
                if (stream != null)
                {
                    stream.Codec = setting.CodecName ?? stream.Codec;
                    stream.Fps = setting.Fps ?? stream.Fps;
                    stream.Resolution = device2.Brand.ToLower().StartsWith("axis") ? setting.ResolutionValue : (setting.Resolution ?? stream.Resolution);
                    stream.ResolutionValue = setting.ResolutionValue;
                    stream.StreamingMode = setting.StreamingModeName ?? stream.StreamingMode;
                    device2.LastModifiedDate = DateTime.UtcNow;
                }
            }
		    catch ( Exception ex )
		    {
                this.Logger.Error(ex);
            }
        }

	    /// <summary>
	    /// Only this worker checks that the site exists first and returns quietly if it does not.
	    /// </summary>
	    private void UpdateDevice(DeviceModel model, bool isDeleted)
        {
            try
            {
                var siteId = model.SiteId;
                var deviceId = model.DeviceId;

	            if ( !_milestoneDataProvider.Sites.ContainsKey(siteId) )
	            {
		            return;
	            }

                var site = _milestoneDataProvider.Sites[siteId];
                var serverSite = _milestoneDataProvider.Sites[siteId];

                if (isDeleted)
                {
                    // The device node is looked up by its id below its hardware node, which is
                    // looked up below the node of its server.
                    FindNodes(FindNodes(serverSite
                        .ServerNodes
                        .Where(n => n.Name.Equals(model.ServerId)), model.HardwareId), model.DeviceId)
                        .ToList()
                        .ForEach(n => n.Remove());

                    // The inner ToList runs RemoveAll for each matching hardware, and the outer
                    // one makes that happen for each matching server.
                    site
                        .Servers
                        .Where(s => s.Id.Equals(model.ServerId))
                        .Select(s => s.HardwareModels.Where(h => h.Id.Equals(model.HardwareId))
                            .Select(h => h.Devices.RemoveAll(d => d.DeviceId.Equals(deviceId))).ToList())
                        .ToList();

	                site
		                .Hardware
		                .Where(h => h.Id.Equals(model.HardwareId))
		                .Select(h => h.Devices.RemoveAll(d => d.DeviceId.Equals(deviceId)))
		                .ToList();

                    site.Devices.RemoveAll(d => d.DeviceId.Equals(deviceId));
                }
                else
                {
                    FindNodes(FindNodes(serverSite
                        .ServerNodes
                        .Where(n => n.Name.Equals(model.ServerId)), model.HardwareId), model.DeviceId)
                        .ToList()
                        .ForEach(n =>
                    {
                        n.Text = model.Name;
                        // Every device node updated here gets a beige background, whatever its
                        // state.
                        n.BackColor = Color.Beige;
                        n.IsEnabled = model.Enabled;
                        n.ProvidingVideo = model.HardwareEnabled ? model.ProvidingVideo : null;
                        // The node is passed in so that a device type without its own icon keeps
                        // the node's current index.
                        n.ImageIndex = GetImageIndex(n, model);
                        n.DetectedModelName = model.DetectedModelName;
                    });

                    site
                        .Devices
                        .Where(d => d.DeviceId.Equals(deviceId))
                        .ForEach(d =>
                    {
                        d.Name = model.Name;
                        d.Enabled = model.Enabled;
                        d.ProvidingVideo = model.HardwareEnabled ? model.ProvidingVideo : null;

                        d.ModelName = model.ModelName;
                        d.DetectedModelName = model.DetectedModelName;
                        d.DriverName = model.DriverName;
                        d.LastModifiedDate = DateTime.UtcNow;
                    });
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error(ex);
            }
        }

		/// <summary>
		/// Picks the icon for a device node from its type and Enabled flag; an unknown type keeps
		/// the node's current index. A camera shows online or offline only when both it and its
		/// hardware are enabled and ProvidingVideo has a value: enabled with ProvidingVideo false
		/// gives CameraOffline, with ProvidingVideo null gives CameraEnabled, and Enabled false
		/// gives CameraDisabled.
		/// </summary>
		private int GetImageIndex(CustomRadTreeNode nodes, DeviceModel device)
		{
			var index = nodes.ImageIndex;
			switch (device.DeviceType)
			{
				case NodeType.Camera:
					index = device.Enabled ? Icons.CameraEnabled : Icons.CameraDisabled;
					if (device.HardwareEnabled && device.Enabled)
					{
						if (device.ProvidingVideo.HasValue)
						{
							index = device.ProvidingVideo.Value ? Icons.CameraOnline : Icons.CameraOffline;
						}
					}

					break;
				case NodeType.Input:
					index = device.Enabled ? Icons.InputEnabled : Icons.InputDisabled;
					break;
				case NodeType.Output:
					index = device.Enabled ? Icons.OutputEnabled : Icons.OutputDisabled;
					break;
				case NodeType.Metadata:
					index = device.Enabled ? Icons.MetaDataEnabled : Icons.MetaDataDisabled;
					break;
				case NodeType.Microphone:
					index = device.Enabled ? Icons.AudioInputEnabled : Icons.AudioInputDisabled;
					break;
				case NodeType.Speaker:
					index = device.Enabled ? Icons.AudioOutputEnabled : Icons.AudioOutputDisabled;
					break;
				default:
					break;
			}

			return index;
		}

		/// <summary>
		/// Returns the given nodes and their descendants whose Name equals the given id.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<CustomRadTreeNode> FindNodes(System.Collections.Generic.IEnumerable<CustomRadTreeNode> nodes, object name)
		{
			// Searches depth-first and lazily, yielding a node before its descendants, and keeps
			// searching below a match. Because it is lazy, callers materialise the result before
			// removing nodes.
			foreach (var node in nodes)
			{
				if (node.Name.Equals(name))
				{
					yield return node;
				}

				foreach (var child in FindNodes(node.Nodes.OfType<CustomRadTreeNode>(), name))
				{
					yield return child;
				}
			}
		}

        /// <summary>
        /// Adds or removes members in the group with the given id; an unknown group changes
        /// nothing. AddRange makes no duplicate check, so adding the same member twice stores it
        /// twice, while removal drops every member whose Id matches any given member.
        /// </summary>
        private void UpdateGroup(Guid siteId, string groupId, System.Collections.Generic.List<DeviceMemberModel> members, bool adding)
        {
            try
            {
                var group = _milestoneDataProvider.Sites[siteId].Groups.FirstOrDefault(x => x.Id.Equals(groupId));
                if (group == null)
                {
                    return;
                }

                if (adding)
                {
                    group.Members.AddRange(members);
                }
                else if (group.Members.Any())
                {
                    group.Members.RemoveAll(x => members.Any(y => y.Id.Equals(x.Id)));
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Refreshes the Name and Enabled state of group members whose Id equals a given DeviceId,
        /// in every group of the site; groups with no such member are skipped.
        /// </summary>
        private void UpdateGroup(Guid siteId, System.Collections.Generic.List<DeviceModel> members)
        {
            try
            {
                foreach (var group in _milestoneDataProvider.Sites[siteId].Groups)
                {
                    var oldMembers = group.Members.Where(x => members.Any(y => y.DeviceId.Equals(x.Id))).ToList();
                    if (!oldMembers.Any())
                    {
                        continue;
                    }

                    foreach (var member in members)
                    {
                        // If a group holds two members with the same Id, only the first one found
                        // is updated.
                        var old = oldMembers.FirstOrDefault(x => x.Id.Equals(member.DeviceId));
                        if (old != null)
                        {
                            old.Name = member.Name;
                            old.Enabled = member.Enabled;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Removes the given ids from every group of the site, not from one group.
        /// </summary>
        private void RemoveGroupMembers(Guid siteId, System.Collections.Generic.List<string> memberIds)
        {
            try
            {
                foreach (var group in _milestoneDataProvider.Sites[siteId].Groups)
                {
                    group.Members.RemoveAll(x => memberIds.Any(y => y.Equals(x.Id)));
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error(ex);
            }
        }

        #endregion
#region Private Variables

        private readonly IMilestoneDataProvider _milestoneDataProvider;
        private readonly ITreeNodeProvider _treeNodeProvider;
        /// <summary>
        /// Logger is protected, so derived classes log under the same fixed logger name.
        /// </summary>
        protected readonly ILog Logger = LogManager.GetLogger("ManagementToolbox.Managers.Cache.CacheManager");

		#endregion

		#region Constructor

		public CacheManager(IMilestoneDataProvider data, ITreeNodeProvider nodes)
        {
            _milestoneDataProvider = data;
            _treeNodeProvider = nodes;
        }

        #endregion

        #region Public Methods

        public void UpdateServerCache(DeviceModel model, bool isDeleted)
        {
            this.UpdateServer(model, isDeleted);
        }

        public void UpdateHardwareCache(DeviceModel model, bool isDeleted)
        {
            this.UpdateHardware(model, isDeleted);
        }

        public void UpdateHardwareSettingsCache(SettingUpdateRowModel setting)
        {
            this.UpdateHardwareSettings(setting);
        }

        public void UpdateDeviceCache(DeviceModel model, bool isDeleted)
        {
            this.UpdateDevice(model, isDeleted);
        }

        /// <summary>
        /// The group is removed by the collection's equality for DeviceGroupModel, so the caller
        /// must pass an instance that compares equal to the cached one. No try/catch is used here,
        /// so an unknown site or other error reaches the caller.
        /// </summary>
        public void RemoveDeviceGroupCache(Guid siteId, DeviceGroupModel group)
        {
            var removed = _milestoneDataProvider.Sites[siteId].Groups.Remove(group);
        }

        public void UpdateGroupMembersCache(Guid siteId, string groupId, System.Collections.Generic.List<DeviceMemberModel> members, bool adding)
        {
            this.UpdateGroup(siteId, groupId, members, adding);
        }

        public void UpdateGroupMembersCache(Guid siteId, System.Collections.Generic.List<DeviceModel> members)
        {
            this.UpdateGroup(siteId, members);
        }

        public void RemoveGroupMembersCache(Guid siteId, System.Collections.Generic.List<string> memberIds)
        {
            RemoveGroupMembers(siteId, memberIds);
        }

        /// <summary>
        /// Clears nothing, as this class keeps no state of its own to reset.
        /// </summary>
        public void Reset()
        {
        }

        #endregion
    }
}
