/*
 * Changes the device groups of a site: AddDeviceGroup creates a group on the site's management
 * server and returns its id, and AddOrUpdateDeviceGroupModel replaces a group model and its tree
 * node in the site's cached lists.
 */
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using System;
using System.Linq;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public class DeviceGroupUpdateManager : IDeviceGroupUpdateManager
    {
        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;

        public DeviceGroupUpdateManager(IMilestoneDataProvider data, ITreeNodeProvider nodes)
        {
            _data = data;
            _nodes = nodes;
        }

        public string AddDeviceGroup(Guid siteId, string name, string description)
        {
            var managementServer = _data.Sites[siteId].ManagementServer;

            var task = managementServer.CameraGroupFolder.AddDeviceGroup(name, description);

            // Polls every 5 ms, blocking the calling thread, until the server task ends in success
            // or error; there is no timeout.
            while (task.State != StateEnum.Success && task.State != StateEnum.Error)
            {
                System.Threading.Tasks.Task.Delay(5).Wait();

                task.UpdateState();
            }

            // The id is read back by matching name and description case-insensitively, so it is
            // null when creation failed or nothing matches, and an earlier group with the same
            // name and description may be returned instead.
            return managementServer.CameraGroupFolder.CameraGroups.FirstOrDefault(x => x.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase)
                                                                               && x.Description.Equals(description, StringComparison.InvariantCultureIgnoreCase))?.Id;
        }

        public void AddOrUpdateDeviceGroupModel(DeviceGroupModel group)
        {
            AddOrUpdateDeciceGroup(group);
        }

        public void Reset()
        {
        }

        #region private methods

        private void AddOrUpdateDeciceGroup(DeviceGroupModel deviceGroup)
        {
            // Both variables read the same Sites entry.
            var managedSite = _data.Sites[deviceGroup.SiteId];
            var currentSite = _data.Sites[deviceGroup.SiteId];

            // Locking the Groups list serializes concurrent replacements for this site, keeping
            // Groups and GroupNodes in step.
            lock (managedSite.Groups)
            {
                var model = managedSite.Groups.FirstOrDefault(x => x.Id.Equals(deviceGroup.Id));

                if (model != null)
                {
                    managedSite.Groups.Remove(model);
                    // Old nodes are found by comparing each node's Name with the group id.
                    currentSite.GroupNodes.RemoveAll(x => x.Name.Equals(deviceGroup.Id));
                }

                managedSite.Groups.Add(deviceGroup);
                currentSite.GroupNodes.Add(_nodes.CreateTopGroupNode(deviceGroup, true));
            }
        }

        #endregion
    }
}
