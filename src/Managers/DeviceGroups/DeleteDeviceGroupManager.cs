/*
 * Removes members from camera groups, and camera groups themselves, through the VideoOS platform
 * configuration API, reporting progress through a BackgroundWorker. Both public methods first turn
 * the selected groups into a flat list of group/member pairs. They then queue one thread pool item
 * per index and block on a ManualResetEvent until the item that brings a shared countdown to zero
 * sets it. RemoveMembersFromGroup ends by pushing the successfully removed members into the cache
 * manager. DeleteCameraGroups instead ends by removing whole groups, family by family. Counters,
 * caches and the worker live in instance fields that each call overwrites.
 */
using TaltaVo.Models;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Properties;
using ManagementToolbox.Providers.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public class DeleteDeviceGroupManager : IDeleteDeviceGroupManager
    {
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(Properties.Settings.Default.ApplicationId);
        /// <summary>
        /// Set by the last work item to finish; the public methods wait on it before returning.
        /// </summary>
        private ManualResetEvent _doneEvent;
        private int _maxFiles;
        /// <summary>
        /// Count of work items still outstanding. Each item decrements it with Interlocked in its
        /// finally block, so exactly one item sees zero and runs the closing step.
        /// </summary>
        private int _leftFiles;
        private double _percent;
        private BackgroundWorker _backgroundWorker;
        private string _progressState;
        private readonly IDeviceGroupManager _deviceGroups;
        private readonly IMilestoneDataProvider _milestoneDataProvider;
        private readonly ICacheManager _cacheManager;
        private List<DeviceGroupModel> _cameraGroups;
        /// <summary>
        /// One entry per member to remove, paired with its resolved CameraGroup; work item number i
        /// handles entry i.
        /// </summary>
        private List<KeyValuePair<CameraGroup, DeviceMemberModel>> _groupMembers;
        /// <summary>
        /// Keyed by lower-cased group id, it collects the members whose removal succeeded. Writers
        /// lock on the dictionary itself.
        /// </summary>
        private Dictionary<string, List<DeviceMemberModel>> _groupMembersCache;
        private List<DeviceGroupModel> _deviceGroupModels;
        /// <summary>
        /// Groups bucketed by the first segment of their path, filled by LoadDeviceGroups.
        /// </summary>
        private Dictionary<string, List<DeviceGroupModel>> _deviceGroupModelsCache;
        private int _totalMemberFromGroups;
        private int _processedActions;
        /// <summary>
        /// Members plus groups, used as the denominator of the percentage; for example, 10 members
        /// in 2 groups give 12.
        /// </summary>
        private int _totalActions;
        private int _actionsRemoved;

        public DeleteDeviceGroupManager(IDeviceGroupManager groups, IMilestoneDataProvider data, ICacheManager cache)
        {
            _deviceGroups = groups;
            _milestoneDataProvider = data;
            _cacheManager = cache;
        }


        public void RemoveMembersFromGroup(List<DeviceGroupModel> cameraGroups, BackgroundWorker workerThread)
        {
            _backgroundWorker = workerThread;
            _totalMemberFromGroups = cameraGroups.Sum(x => x.Members.Count);
            _progressState = string.Format("Preparando members, aguarde", _totalMemberFromGroups);
            _cameraGroups = cameraGroups.OrderBy(x => x.Level).ToList();
            LoadMembersFromGroups(_cameraGroups);

            _maxFiles = CommonHelper.DivRoundUp(_groupMembers.Count, 1);
            // With no members nothing is queued, no event is created and no progress is reported.
            if (_maxFiles == 0) return;
            _doneEvent = new ManualResetEvent(false);

            _leftFiles = _maxFiles;
            _processedActions = 0;
            for (int i = 0; i < _maxFiles; i++)
            {
                // The boxed index selects the pair in _groupMembers that this item removes.
                bool queued = ThreadPool.QueueUserWorkItem(LoadAndProcessMembers, i);
            }

            bool success = _doneEvent.WaitOne();
        }

        private void LoadMembersFromGroups(List<DeviceGroupModel> cameraGroups)
        {
            _groupMembers = new List<KeyValuePair<CameraGroup, DeviceMemberModel>>();
            _groupMembersCache = new Dictionary<string, List<DeviceMemberModel>>();

            // Every member is stamped with the first group's site, and First throws when the list
            // is empty.
            var siteId = cameraGroups.First().SiteId;
            var cameras = _milestoneDataProvider.GetCameraGroupModels(siteId);

            foreach (DeviceGroupModel group in cameraGroups)
            {
                var cameraGroup = _deviceGroups.GetCameraGroup(group, cameras);
                // Add throws if two groups resolve to ids that are equal after lower-casing.
                _groupMembersCache.Add(cameraGroup.Id.ToLower(), new List<DeviceMemberModel>());
                foreach (var member in group.Members)
                {
                    member.SiteId = siteId;
                    _groupMembers.Add(new KeyValuePair<CameraGroup, DeviceMemberModel>(cameraGroup, member));
                }
            }
        }

        private void LoadDeviceGroups(List<DeviceGroupModel> cameraGroups)
        {
            _deviceGroupModelsCache = new Dictionary<string, List<DeviceGroupModel>>();
            foreach (DeviceGroupModel group in cameraGroups)
            {
                // The family key is the first non-empty path segment. For example, "\A\B\C" groups
                // under "A". A path with no segments throws here.
                string groupFather = group.Path.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries)[0];
                // The key match uses string.Equals, so family names that differ only in case form
                // separate buckets.
                if (_deviceGroupModelsCache.Any(x => x.Key.Equals(groupFather)))
                {
                    _deviceGroupModelsCache[groupFather].Add(group);

                }
                else
                {
                    _deviceGroupModelsCache[groupFather] = new List<DeviceGroupModel> { group };
                }
            }
        }

        private void ExportSequenceToPDF(object fileNo)
        {
            try
            {
                var element = _groupMembers.ElementAt((int)fileNo);

                string groupKey = element.Key.Id.ToLower();

                // Only members whose removal on the server succeeded are recorded.
                if (ProcessMemberToGroup(element.Key, element.Value.Id))
                {
                    lock (_groupMembersCache)
                    {
                        _groupMembersCache[groupKey].Add(element.Value);
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Fatal(e);
            }
            finally
            {
                // The item that brings the countdown to zero runs after every member removal has
                // been attempted. It deletes the groups only then, adds one progress step before
                // and one after the group pass, and finally releases the waiting caller.
                if (Interlocked.Decrement(ref _leftFiles) == 0)
                {
                    IncrementActionProgressBar();
                    foreach (var groupFamily in _deviceGroupModelsCache)
                    {
                        ProcessGroupToGroup(groupFamily);
                    }
                    IncrementActionProgressBar();
                    _doneEvent.Set();
                }
                else if (_percent < 80)
                {
                    IncrementActionProgressBar();
                }

            }
        }


        public void DeleteCameraGroups(List<DeviceGroupModel> cameraGroups, BackgroundWorker workerThread)
        {
            _actionsRemoved = 0;
            _percent = 0;
            _backgroundWorker = workerThread;
            _progressState = "Preparando models, aguarde";

            // Sorted by Level ascending; both loaders read this sorted list.
            _deviceGroupModels = cameraGroups.OrderBy(x => x.Level).ToList();
            LoadDeviceGroups(_deviceGroupModels);
            LoadMembersFromGroups(_deviceGroupModels);

            int totalMembers = _deviceGroupModels.Sum(x => x.Members.Count);
            _maxFiles = CommonHelper.DivRoundUp(totalMembers, 1);
            _totalActions = totalMembers + _deviceGroupModels.Count;
            // With no members, groups are removed directly on the calling thread and no event is
            // created.
            if (_maxFiles == 0)
            {
                foreach (var groupFamily in _deviceGroupModelsCache)
                {
                    ProcessGroupToGroup(groupFamily);
                }
                return;
            }
            _doneEvent = new ManualResetEvent(false);

            _leftFiles = _maxFiles;
            for (int i = 0; i < _maxFiles; i++)
            {
                ThreadPool.QueueUserWorkItem(ExportSequenceToPDF, i);
            }

            _doneEvent.WaitOne();
        }
        private void LoadAndProcessMembers(object fileNo)
        {
            try
            {
                var element = _groupMembers.ElementAt((int)fileNo);
                if (ProcessMemberToGroup(element.Key, element.Value.Id))
                {
                    lock (_groupMembersCache)
                    {
                        _groupMembersCache[element.Key.Id.ToLower()].Add(element.Value);
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Fatal(e);
            }
            finally
            {
                if (Interlocked.Decrement(ref _leftFiles) == 0)
                {
                    lock (_groupMembersCache)
                    {
                        foreach (var member in _groupMembersCache)
                        {
                            if (member.Value.Count == 0) continue;
                            // Each non-empty list is sent with its first member's site id and the
                            // lower-cased group id; groups with no successful removals are not
                            // updated.
                            _cacheManager.UpdateGroupMembersCache(member.Value.First().SiteId, member.Key, member.Value, false);
                        } 
                    }
                    _doneEvent.Set();
                }
                else
                {
                    // Exchange returns the previous value, so the message shows the count before
                    // this item, starting at 0.
                    int leftFiles = Interlocked.Exchange(ref _processedActions, _processedActions + 1);
                    _backgroundWorker.ReportProgress(0, _progressState + " (Removendo " + leftFiles + "/" + _totalMemberFromGroups + ")");
                }
            }
        }


        private void ProcessGroupToGroup(KeyValuePair<string, List<DeviceGroupModel>> groupFamily)
        {
            try
            {
                // Within a family, groups with higher Level values are removed first.
                var groups = groupFamily.Value.OrderByDescending(x => x.Level).ToList();
                var siteId = groups.First().SiteId;
                foreach (var group in groups)
                {
                    // For example, group id "7" gives "/CameraGroup7,", the pattern passed to
                    // RemoveDeviceGroup.
                    string lookFor = "/CameraGroup" + group.Id + ",";
                    var task = _milestoneDataProvider.Sites[siteId].ManagementServer.CameraGroupFolder.RemoveDeviceGroup(lookFor);

                    // Polls every 5 ms, refreshing the task state, until the task ends in Error or
                    // Success.
                    while (task.State != StateEnum.Error && task.State != StateEnum.Success)
                    {
                        Thread.Sleep(5);
                        task.UpdateState();
                    }

                    // A failed removal keeps its cache entry and adds no progress step. An
                    // exception stops the remaining groups of this family only, after being
                    // logged.
                    if (task.State == StateEnum.Success)
                    {
                        _cacheManager.RemoveDeviceGroupCache(siteId, group);
                        IncrementActionProgressBar();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Fatal(e);
            }
        }

        private void IncrementActionProgressBar()
        {
            int actionsDone = Interlocked.Increment(ref _actionsRemoved);
            // Actions are capped at the total, so 3 of 12 gives 25 and 13 of 12 stays at 100; the
            // format "{0:0.#}" keeps at most one decimal, as in 33.3.
            _percent = (Math.Min(actionsDone, _totalActions) / (_totalActions * 1.0)) * 100.0;
            _backgroundWorker.ReportProgress(0, _progressState + " [" + string.Format("{0:0.#}", _percent) + "%]");
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Removes one member from the group's camera folder and returns true only when the task
        /// ends in Success. An Error state or a logged exception returns false.
        /// </summary>
        private bool ProcessMemberToGroup(CameraGroup group, string memberId)
        {
            bool isOK = false;
            try
            {
                // For example, member id "abc" gives the pattern "/abc,".
                string lookFor = "/" + memberId + ",";
                var task = group.CameraFolder.RemoveDeviceGroupMember(lookFor);
                while (task.State != StateEnum.Error && task.State != StateEnum.Success)
                {
                    Thread.Sleep(5);
                    task.UpdateState();
                }

                if (task.State == StateEnum.Success)
                {
                    isOK = true;
                }
            }
            catch (Exception e)
            {
                Logger.Fatal(e);
            }
            return isOK;
        }
    }
}
