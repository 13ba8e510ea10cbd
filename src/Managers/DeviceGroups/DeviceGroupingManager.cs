/*
 * Builds preview groupings of a site's cameras and creates camera groups and group members on the
 * management server, polling each server task until it ends in Error or Success. For a preview,
 * PreviewCameraGroups filters the cameras, computes a group key for each one on the calling
 * thread, and queues thread-pool work items that insert the camera into the shared CameraGroups
 * dictionary. For saving, SaveDeviceGroupsWorker queues one work item per group that has members,
 * and each work item adds the members the server group lacks and advances a shared progress
 * counter. Both paths block on a ManualResetEvent that the work item finishing last sets, counting
 * down through _opsToComplete. These counters, the event and the request lists are instance fields
 * that each run overwrites.
 */
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using TaltaVo.Models.Request;
using log4net;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Models;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public class DeviceGroupingManager : IDeviceGroupingManager, IBaseManager
    {
        /// <summary>
        /// Maps a camera to the name of the preview group it falls into.
        /// </summary>
        private delegate string GroupingValueDelegate(DeviceModel model);

        #region private fields

        /// <summary>
        /// Set by the last work item of the current batch; a preview creates its own, a save uses
        /// the caller's.
        /// </summary>
        private ManualResetEvent _opDone;
        private int _opsCount;
        /// <summary>
        /// Countdown decremented in each callback's finally block; the event is set once it reaches
        /// zero.
        /// </summary>
        private int _opsToComplete;
        private PreviewDeviceGroupsRequest _request;
        /// <summary>
        /// Groups from the save request that have at least one member; a work item's context is an
        /// index into this list.
        /// </summary>
        private List<DeviceGroupModel> _requestGroupsEnabled;
        private List<DeviceModel> _requestModels;
        /// <summary>
        /// During a save this holds the caller's selection count, and during a preview the number
        /// of cameras left after filtering.
        /// </summary>
        private int _requestModelsCount = 0;
        /// <summary>
        /// Denominator of the save percentage: the selection count plus every member of the enabled
        /// groups.
        /// </summary>
        private int _requestTotalToUpdate;
        /// <summary>
        /// Completed units, advanced atomically as each member is added.
        /// </summary>
        private int _saveCompleted;
        private double _saveProgress;
        private BackgroundWorker _saveWorker;
        private string _saveWorkingMsg;
        private readonly IDeviceGroupManager _dgManager;
        private readonly IMilestoneDataProvider _milestone;
        private readonly ICacheManager _cacheManager;
        private readonly ITreeNodeProvider _nodesProvider;

        #endregion private fields

        protected readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public DeviceGroupingManager(ITreeNodeProvider nodes, IMilestoneDataProvider data, ICacheManager cache,
            IDeviceGroupManager groups)
        {
            _dgManager = groups;
            _milestone = data;
            _cacheManager = cache;

            _nodesProvider = nodes;
            CameraGroups = new ConcurrentDictionary<string, List<DeviceModel>>();
        }

        /// <summary>
        /// Successful additions from the last UpdateGroupMembers call, reset at its start and by
        /// Reset.
        /// </summary>
        private int _lastTotalAdded = 0;
        public int TotalMembersAdded => _lastTotalAdded;
        /// <summary>
        /// Creates a group directly under the site's camera group folder and polls every 5 ms,
        /// without a time limit, until the task ends. The lookup that follows runs whatever the
        /// final state, so it returns the Id of any group whose name and description both match,
        /// ignoring case, or null if none does.
        /// </summary>
        public string AddDeviceGroup(Guid siteId, string name, string description)
        {
            var server = _milestone.Sites[siteId].ManagementServer;

            ServerTask task = server.CameraGroupFolder.AddDeviceGroup(name, description);
            while (task.State != VideoOS.Platform.ConfigurationItems.StateEnum.Error &&
                task.State != VideoOS.Platform.ConfigurationItems.StateEnum.Success)
            {

                Task.Delay(5).Wait();
                task.UpdateState();
            }

            var newGroupModel = server.CameraGroupFolder.CameraGroups.FirstOrDefault(g =>
            g.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase) && g.Description.Equals(description, StringComparison.InvariantCultureIgnoreCase));
            return newGroupModel?.Id;
        }

        /// <summary>
        /// The returned dictionary is a shallow copy, so its camera lists are the same list objects
        /// held in CameraGroups.
        /// </summary>
        public Dictionary<string, List<DeviceModel>> GetPreview(PreviewDeviceGroupsRequest request)
        {
            PreviewCameraGroups(request);
            return new Dictionary<string, List<DeviceModel>>(CameraGroups);
        }

        /// <summary>
        /// Blocks the calling thread until every enabled group has been processed, and returns at
        /// once when no group has members.
        /// </summary>
        public void SaveDeviceGroupsWorker(UpdateDeviceGroupsRequest request, int totalCompleted, BackgroundWorker workerThread,
            ManualResetEvent doneEvent)
        {
            _saveWorker = workerThread;
            _saveWorkingMsg = "working";

            _requestGroupsEnabled = request.DeviceGroups.Where(dg => dg.Members.Any()).ToList();
            _requestTotalToUpdate = request.SelectionCount +
                                    _requestGroupsEnabled.Sum(r => r.Members.Count);
            _requestModelsCount = request.SelectionCount;
            // Scales the caller's completed selection count onto the larger total that also
            // includes group members. For example, 5 of 10 done with a total of 30 starts at 15.
            // With no selected items the completed count is used as it is.
            _saveCompleted = _requestModelsCount == 0
                ? totalCompleted
                : Convert.ToInt32(((double)totalCompleted / _requestModelsCount) * _requestTotalToUpdate);


            // This return comes before the event is stored, so nothing waits and doneEvent is left
            // untouched.
            if (_requestGroupsEnabled.Count == 0) return;
            _opDone = doneEvent;
            _opsCount = CommonHelper.DivRoundUp(_requestGroupsEnabled.Count, 1);
            _opsToComplete = _opsCount;

            if (_opsCount == 0) return;
            for (int i = 0; i < _opsCount; i++)
                ThreadPool.QueueUserWorkItem(ModifyDeviceGroupsCallback, i);

            // Released by ModifyDeviceGroupsCallback once the countdown reaches zero.
            _opDone.WaitOne();
        }

        /// <summary>
        /// Creates a group whose name and description are both group.Name, either at the root or
        /// under the folder named by group.Path. Returns the new Id, null when the lookup finds
        /// nothing, or an empty string when the target folder is not found, the task fails, or an
        /// exception is logged.
        /// </summary>
        public string SaveCameraGroup(DeviceGroupModel group)
        {
            var groupId = string.Empty;
            
            try
            {
                // create sub group under root
                if (string.IsNullOrEmpty(group.Path))
                {
                    groupId = AddDeviceGroup(group.SiteId, group.Name, group.Name);
                    return groupId;
                }

                // create sub group under a path
                var currentFolderPath = group.Path.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // The first path segment is compared with group Ids, not names; a path made only
                // of backslashes leaves the list empty, so this throws and the catch returns an
                // empty string.
                var rootPath = currentFolderPath[0];
                var rootFolder = _milestone.GetCameraGroupModels(group.SiteId).FirstOrDefault(r => r.Id.Equals(rootPath, StringComparison.InvariantCultureIgnoreCase));
               
                var target = _dgManager.GetCameraGroup(rootFolder, currentFolderPath);
                if (target != null)
                {
                    var task = target.CameraGroupFolder.AddDeviceGroup(group.Name, group.Name);
                    while (task.State != VideoOS.Platform.ConfigurationItems.StateEnum.Error &&
                           task.State != VideoOS.Platform.ConfigurationItems.StateEnum.Success)
                    {
                        Task.Delay(5).Wait();
                        task.UpdateState();
                    }

                    // If successfully create a group
                    if (task.State == VideoOS.Platform.ConfigurationItems.StateEnum.Success)
                    {
                        // Find the right group newly created
                        var newGroupModel = target.CameraGroupFolder.CameraGroups.FirstOrDefault(g =>
                            g.Name.Equals(group.Name, StringComparison.InvariantCultureIgnoreCase) && g.Description.Equals(group.Name, StringComparison.InvariantCultureIgnoreCase));
                        groupId = newGroupModel?.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }

            return groupId;
        }

        /// <summary>
        /// Adds only the members that the stored group does not already contain. For example, with
        /// requested members A, B, C and stored member A, it adds B and C and reports "Working ...
        /// 1 of 2", then "Working ... 2 of 2". When the stored group is not found, nothing is
        /// added, but the cache is still updated with an empty list.
        /// </summary>
        public void UpdateGroupMembers(DeviceGroupModel group, BackgroundWorker workerThread)
        {
            try
            {
                _saveWorkingMsg = "Working ...";
                _lastTotalAdded = 0;

                var currentFolderPath = group.Path.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                var rootPath = currentFolderPath[0];
                var rootFolder = _milestone.GetCameraGroupModels(group.SiteId).FirstOrDefault(r => r.Id.Equals(rootPath, StringComparison.InvariantCultureIgnoreCase));
                var target = _dgManager.GetCameraGroup(rootFolder, currentFolderPath);

                var lastValidGroup = _milestone.GetDeviceGroup(group.SiteId, group.Id);
                List<DeviceMemberModel> lastMembers = new List<DeviceMemberModel>();
                List<DeviceMemberModel> newMembers = new List<DeviceMemberModel>();
                var skip = 0;
                if (lastValidGroup != null)
                {
                    var updatedMembers = group.Members.ToList();
                    var updatedMemberIds = lastValidGroup.Members.Select(m => m.Id).ToList();
                    newMembers = updatedMembers.Where(m => updatedMemberIds.Contains(m.Id) == false).ToList();
                }

                foreach (var member in newMembers)
                {
                    skip++; // make sure we report back progress
                    // Each member is addressed to the server by its Id inside this bracketed form.
                    var footagePath = "[Guid=" + member.Id + "]";
                    var memberTaks = target.CameraFolder.AddDeviceGroupMember(footagePath);

                    while (memberTaks.State != VideoOS.Platform.ConfigurationItems.StateEnum.Error &&
                           memberTaks.State != VideoOS.Platform.ConfigurationItems.StateEnum.Success)
                    {
                        Task.Delay(10).Wait();
                        memberTaks.UpdateState();
                    }

                    if (memberTaks.State == VideoOS.Platform.ConfigurationItems.StateEnum.Success)
                    {
                        // Only members the server accepted are passed on to the cache.
                        lastMembers.Add(member);
                        Interlocked.Exchange(ref _lastTotalAdded, _lastTotalAdded + 1);
                    }
        

                    workerThread?.ReportProgress(0, _saveWorkingMsg + $" {skip} of {newMembers.Count}");
                }
                _cacheManager.UpdateGroupMembersCache(group.SiteId, group.Id, lastMembers, true);
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
        }

        /// <summary>
        /// Resolves the server camera group for group.Path the same way SaveCameraGroup does;
        /// returns null when the path does not resolve.
        /// </summary>
        private CameraGroup GetTargetRecdursive(DeviceGroupModel group)
        {

            var currentFolderPath = group.Path.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var rootPath = currentFolderPath[0];
            var rootFolder = _milestone.GetCameraGroupModels(group.SiteId).FirstOrDefault(r => r.Id.Equals(rootPath, StringComparison.InvariantCultureIgnoreCase));
            var target = _dgManager.GetCameraGroup(rootFolder, currentFolderPath);
            return target;
        }

        /// <summary>
        /// Work item queued by SaveDeviceGroupsWorker, where the context is the group's index in
        /// _requestGroupsEnabled. When the site has no group with that Id, every requested member
        /// counts as new and is added. Exceptions are logged and the countdown still runs.
        /// </summary>
        private void ModifyDeviceGroupsCallback(object threadContext)
        {
            try
            {
                var group = _requestGroupsEnabled.ElementAt((int)threadContext);
                var target = GetTargetRecdursive(group);
                var matchingGroup = _milestone.Sites[group.SiteId].Groups.FirstOrDefault(r => r.Id.Equals(group.Id));

                // Match with original
                var groupMembers = group.Members.ToList();
                // A missing site group gives an empty Id list, so nothing is filtered out.
                List<string> oldGroupMemberIds = matchingGroup != null ? matchingGroup.Members.Select(m => m.Id).ToList() : new List<string>();

                var membersNotInGroup = groupMembers.Where(m => oldGroupMemberIds.Contains(m.Id) == false);

                foreach (var member in membersNotInGroup)
                {
                    var footagePath = "[Guid=" + member.Id + "]";
                    var memberTaks = target.CameraFolder.AddDeviceGroupMember(footagePath);

                    while (memberTaks.State != VideoOS.Platform.ConfigurationItems.StateEnum.Error &&
                           memberTaks.State != VideoOS.Platform.ConfigurationItems.StateEnum.Success)
                    {
                        Task.Delay(10).Wait();
                        memberTaks.UpdateState();
                    }

                    if (memberTaks.State == VideoOS.Platform.ConfigurationItems.StateEnum.Success)
                    {
                        // Each successful addition advances the overall save progress.
                        BadItemActionCallback();
                    }
                }
                return;

            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                return;
            }
            finally
            {
                // Whichever work item finishes last releases the thread waiting in
                // SaveDeviceGroupsWorker.
                if (Interlocked.Decrement(ref _opsToComplete) <= 0)
                    _opDone.Set();
            }
        }

        /// <summary>
        /// Advances the shared counter and reports a percentage capped at 100. For example, 15
        /// completed of 30 gives 50 and the text "working 050.00%".
        /// </summary>
        private void BadItemActionCallback()
        {
            int incremented = Interlocked.Increment(ref _saveCompleted);
            _saveProgress = Math.Min(_saveCompleted, _requestTotalToUpdate) / (double)_requestTotalToUpdate * 100;

            _saveWorker.ReportProgress(0, _saveWorkingMsg + $" {_saveProgress.ToString("000.00")}%");


        }

        #region group preview

        /// <summary>
        /// Preview result: group key to the cameras under it. It is replaced by each preview and by
        /// Reset.
        /// </summary>
        public ConcurrentDictionary<string, List<DeviceModel>> CameraGroups;

        /// <summary>
        /// Only cameras are considered, optionally only enabled ones, and optionally only those
        /// whose ServerId matches, ignoring case. An unknown template uses the Server_Model key.
        /// With no cameras left, it returns before creating an event, and CameraGroups stays empty.
        /// </summary>
        private void PreviewCameraGroups(PreviewDeviceGroupsRequest request)
        {
            CameraGroups = new ConcurrentDictionary<string, List<DeviceModel>>();
            Guid siteId = request.SiteId;
            _requestModels = _milestone.Sites[siteId].Devices.Where(d => (d.DeviceType == NodeType.Camera)).ToList();

            // extract only enabled devices when requested
            if (request.EnabledOnly)
            {
                _requestModels = _requestModels.Where(d => d.Enabled).ToList();
            }
            _request = request;

            if (!string.IsNullOrEmpty(_request.ServerId))
            {
                _requestModels = _requestModels.Where(d => d.ServerId.Equals(_request.ServerId, StringComparison.InvariantCultureIgnoreCase)).ToList();
            }

            _requestModelsCount = _requestModels.Count;
            if (_requestModelsCount == 0) return;

            // A fresh event per preview, so a signal left over from an earlier run cannot release
            // this wait.
            _opDone = new ManualResetEvent(false);
            _opsCount = CommonHelper.DivRoundUp(_requestModelsCount, 1);
            _opsToComplete = _opsCount;

            GroupingValueDelegate groupingDelegate;

            switch (_request.Template)
            {
                case GroupingTemplate.Server_Model:
                    groupingDelegate = getValueServerModel;
                    break;

                case GroupingTemplate.Model_Firmware:
                    groupingDelegate = getValueModelFirmware;
                    break;

                case GroupingTemplate.Model:
                    groupingDelegate = getValueModel;
                    break;

                case GroupingTemplate.Model_Model_Firmware:
                    groupingDelegate = getValueModelModelFirmware;
                    break;

                case GroupingTemplate.Server_Storage:
                    groupingDelegate = getValueServerStorage;
                    break;

                default:
                    groupingDelegate = getValueServerModel;
                    break;
            }
            for (int i = 0; i < _opsCount; i++)
            {
                var model = _requestModels[i];
                // Keys are computed here on the calling thread; the work items only insert.
                var groupName = groupingDelegate(model);
                ThreadPool.QueueUserWorkItem(PreviewDeviceGroupsCallback, new object[] { groupName, model });
            }

            _opDone.WaitOne();
        }

        /// <summary>
        /// The context is an object array holding the group key and the camera; when the second
        /// item is not a DeviceModel, nothing is inserted but the countdown still runs.
        /// </summary>
        private void PreviewDeviceGroupsCallback(object threadContext)
        {
            try
            {

                DeviceModel model = null;
                string key = string.Empty;
                if (threadContext is object[] threadContextArray)
                {
                    key = threadContextArray[0]?.ToString();
                    if (threadContextArray[1] is DeviceModel m)
                    {
                        model = m;
                    }

                }

                if (model != null)
                    AddModelToCameragroup(key, model);

                return;

            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                return;

            }
            finally
            {
                if (Interlocked.Decrement(ref _opsToComplete) == 0)
                    _opDone.Set();
            }
        }

        /// <summary>
        /// The key contains no server value: the model name, or ProductId when the model name is
        /// null, so a null name with ProductId "X1" gives "Model-X1".
        /// </summary>
        private string getValueServerModel(DeviceModel model)
        {
            return "Model-" + (model.ModelName ?? model.ProductId);
        }

        /// <summary>
        /// String concatenation turns null parts into empty text, so a null storage name gives
        /// "Storage-S1-".
        /// </summary>
        private string getValueServerStorage(DeviceModel model)
        {
            return "Storage-" + model.ServerName + "-" + model.StorageName;
        }

        private string getValueModelModelFirmware(DeviceModel model)
        {
            // With a null ModelName, ProductId "P" and firmware "F", the key is "Model--P-F".
            return "Model-" + model.ModelName + "-" + model.ProductId + "-" + model.FirmwareVersion;
        }

        private string getValueModelFirmware(DeviceModel model)
        {
            return "Model-" + model.ModelName + "-" + model.FirmwareVersion;
        }

        private string getValueModel(DeviceModel model)
        {
            return "Model-" + model.ModelName + "-" + model.ProductId;
        }

        /// <summary>
        /// The first camera for a key creates a one-item list, and later cameras are appended to
        /// that list. The lock is needed because several work items can append to the same List at
        /// once, and List is not thread-safe.
        /// </summary>
        private void AddModelToCameragroup(string key, DeviceModel model)
        {
            var cameralist = CameraGroups.AddOrUpdate(key, new List<DeviceModel>() { model }, (k, existval) =>
            {
                lock (existval)
                {
                    existval.Add(model);
                    return existval;
                }
            });
        }

        #endregion group preview

        /// <summary>
        /// Drops the last preview of camera groups and the count of members added.
        /// </summary>
        public void Reset()
        {
            // Holders of the previous dictionary keep its contents, because the field gets a new
            // instance instead of being cleared.
            CameraGroups = new ConcurrentDictionary<string, List<DeviceModel>>();
            _lastTotalAdded = 0;
        }
    }
}
