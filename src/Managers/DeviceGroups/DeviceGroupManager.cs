/*
 * Builds and looks up camera-group tree nodes for a site. CreateDeviceGroups clears the site's
 * group nodes, queues one thread-pool work item per entry taken from the group models, and blocks
 * until a shared countdown reaches zero; each worker builds a top group node and adds it to the
 * site under a lock. The two GetCameraGroup overloads search an existing CameraGroup hierarchy,
 * one by a list of ids walked down from a parent group and one by a model's id and path. The
 * countdown, the wait event and TotalCameraCount are instance fields reset at the start of each
 * creation run.
 */
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Components;
using ManagementToolbox.Helpers;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public class DeviceGroupManager : IDeviceGroupManager
    {
        protected readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;

        List<CameraGroup> _cameraGroups;
        ManualResetEvent _threadingEvent;
        int _threadsPerCpu;
        /// <summary>
        /// Number of group models in the current run; zero ends the run before any work is queued.
        /// </summary>
        int _validGroupDeviceCount = 0;
        /// <summary>
        /// Countdown of work items still running; each worker decrements it, and the one that
        /// reaches zero releases _threadingEvent.
        /// </summary>
        int _tasks;
        /// <summary>
        /// Serializes the workers' additions to the site's shared GroupNodes list.
        /// </summary>
        private readonly object _groupNodesLock = new object();
        public int TotalCameraCount = 0;

        public DeviceGroupManager(IMilestoneDataProvider data, ITreeNodeProvider nodes)
        {
            _data = data;
            _nodes = nodes;
        }

        public void CreateDeviceGroups(Guid siteId)
        {
            CreateOrUpdateDeviceGroups(siteId);
        }

        public CameraGroup GetCameraGroup(CameraGroup group, List<string> paths)
        {
            return GetDeviceGroup(group, paths);
        }

        public CameraGroup GetCameraGroup(DeviceGroupModel model, List<CameraGroup> cameraGroups)
        {
            return GetDeviceGroup(model, cameraGroups);
        }

        public void Reset()
        {
        }

        #region private methods

        private void CreateOrUpdateDeviceGroups(Guid siteId)
        {
            var deviceGroups = _data.DeviceGroupParentModels(siteId);

            // Cleared before the count check, so a site with no group models ends up with an empty
            // node list.
            _data.Sites[siteId].GroupNodes.Clear();

            _validGroupDeviceCount = deviceGroups.Count;

            if (_validGroupDeviceCount == 0)
                return;

            _threadingEvent = new ManualResetEvent(false);

            // The work-item count comes from DivRoundUp with a divisor of 1, and the same number
            // seeds _tasks, so the wait below ends only after that many items have finished.
            _threadsPerCpu = CommonHelper.DivRoundUp(_validGroupDeviceCount, 1);

            _tasks = _threadsPerCpu;
            TotalCameraCount = 0;

            for (var i = 0; i < _threadsPerCpu; i++)
            {
                ThreadPool.QueueUserWorkItem(AddOrUpdateDeviceGroups, deviceGroups[i]);
            }

            // Blocks the caller until the last worker signals; the wait has no timeout.
            _threadingEvent.WaitOne();
        }

        private void AddOrUpdateDeviceGroups(object deviceGroup)
        {
            try
            {
                var model = deviceGroup as DeviceGroupModel;
                if (model != null)
                {
                    // The node is built outside the lock so workers can build in parallel; only
                    // the add to the shared list is serialized.
                    var node = _nodes.CreateTopGroupNode(model, true);
                    lock (_groupNodesLock)
                    {
                        _data.Sites[model.SiteId].GroupNodes.Add(node);
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure in one group is logged and does not stop the other workers.
                Logger.Fatal(ex);
            }
            finally
            {
                // Runs in finally so a failing or non-model item still counts down; without it
                // WaitOne would never return.
                if (Interlocked.Decrement(ref _tasks) == 0)
                {
                    _threadingEvent.Set();
                }
            }
        }

        /// <summary>
        /// Walks down the hierarchy by consuming deviceGroupPath, shortening the caller's list in
        /// place. Example: parent "A" with path ["a","b"]: "a" matches the parent ignoring case, so
        /// it is removed and the call repeats with ["b"]; "b" is found among A's children and
        /// removed, and the recursion with an empty path returns that child.
        /// </summary>
        private CameraGroup GetDeviceGroup(CameraGroup parentGroup, List<string> deviceGroupPath)
        {
            // An empty path returns the current group; a null group, meaning no child matched one
            // level up, returns null.
            if (deviceGroupPath.Count == 0 || parentGroup == null) return parentGroup;

            try
            {
                // if this is a root node checked the path continue to next child if available
                if (parentGroup.Id.Equals(deviceGroupPath[0], StringComparison.InvariantCultureIgnoreCase))
                {
                    if (deviceGroupPath.Count == 1)
                        return parentGroup;

                    deviceGroupPath.RemoveAt(0);
                    return GetCameraGroup(parentGroup, deviceGroupPath);
                }

                // search for the node and continue to next child if available
                CameraGroup childCameraGroup = null;
                foreach (var child in parentGroup.CameraGroupFolder.CameraGroups)
                {
                    if (child.Id.Equals(deviceGroupPath[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceGroupPath.RemoveAt(0);
                        childCameraGroup = child;
                        break;
                    }
                }

                // When no child matches, there is no group to search and null is returned.
                return GetDeviceGroup(childCameraGroup, deviceGroupPath);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // Reached only after an exception has been logged.
            return null;
        }

        /// <summary>
        /// Picks the first top-level group whose id equals the model's id or occurs anywhere within
        /// the model's path, both compared case-insensitively, then searches only that group's
        /// descendants depth-first. It returns null when there is no candidate or the target is not
        /// under the chosen one.
        /// </summary>
        private CameraGroup GetDeviceGroup(DeviceGroupModel child, List<CameraGroup> cameraGroups)
        {
            var cameraGroup = cameraGroups.FirstOrDefault(x => x.Id.Equals(child.Id, StringComparison.InvariantCultureIgnoreCase) 
                                                                    || child.Path.ToLower().Contains(x.Id.ToLower()));

            if (cameraGroup == null)
                return null;

            if (cameraGroup.Id.Equals(child.Id, StringComparison.InvariantCultureIgnoreCase))
                return cameraGroup;

            foreach (var subGroup in cameraGroup.CameraGroupFolder.CameraGroups)
            {
                if (subGroup.Id.Equals(child.Id, StringComparison.InvariantCultureIgnoreCase))
                    return subGroup;

                // Leaf subgroups are skipped; the others are searched by recursing through the
                // public overload with their children.
                if (!subGroup.CameraGroupFolder.CameraGroups.Any()) continue;

                var group = GetCameraGroup(child, subGroup.CameraGroupFolder.CameraGroups.ToList());

                if (group != null)
                    return group;
            }

            return null;
        }

        #endregion
    }
}
