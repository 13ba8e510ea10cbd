/*
 * Turns site data models into CustomRadTreeNode items for a tree view. Servers, hardware and
 * devices each map to one node, while device groups expand into a nested tree. A group tree starts
 * at a top group and recurses through the site's flat Groups list, taking as children the groups
 * whose ParentId matches a group's Id without regard to case. While building, it writes Path and
 * Level back onto the group and member models, and it picks node icons from enabled, HTTPS and
 * video state.
 */
using ManagementToolbox.Providers.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox;
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using VideoOS.Platform.UI;
using ManagementToolbox.Helpers;
using log4net;

namespace ManagementToolbox.Providers.Client
{
    public class TreeNodeProvider : ITreeNodeProvider
    {
        protected readonly ILog Logger = LogManager.GetLogger(typeof(TreeNodeProvider));

        /// <summary>
        /// Gives per-site lookups (Sites[siteId].Groups, ServerNodes, GroupNodes) and the parent
        /// group models.
        /// </summary>
        private readonly IMilestoneDataProvider _data;
        public TreeNodeProvider(IMilestoneDataProvider data)
        {
            _data = data;
        }

        #region Public Methods

        /// <summary>
        /// Builds a full subtree for a top group. The group is treated as level 0, with Path set to
        /// a backslash plus its Id. For example, Id "g1" gives Path "\g1", and a child "g2" below
        /// it then gets "\g1\g2" and level 1.
        /// </summary>
        public CustomRadTreeNode CreateTopGroupNode(DeviceGroupModel group, bool includeMembers)
        {
            group.Path = $@"\" + group.Id;
            group.Level = 0;

            var root = GetDeviceGroupNode(group, null);

            // Members are added only when requested and when the group reports HasChildren. The
            // top group's own Id is passed on as the members' DeviceGroupId.
            if (includeMembers)
            {
                if (group.HasChildren)
                    PopulateMembers(root, group, group.Id);

            }
            
            // Direct children are found by ParentId. A group with none still returns the root node
            // alone.
            var groupList = _data.Sites[group.SiteId].Groups.Where(g => g.ParentId.Equals(group.Id,
                                                                                          StringComparison.InvariantCultureIgnoreCase))
                                                                    .ToList();
            
            CreateChildGroupNodes(root, group, groupList, includeMembers);
            
            return root;
        }
        public CustomRadTreeNode GetServerNode(DeviceModel deviceModel)
        {
            // A null model gives an empty node rather than null, so the caller always gets a node
            // back.
            if (deviceModel == null)
                return new CustomRadTreeNode();

            return DeviceToServerItem(deviceModel);
        }

        /// <summary>
        /// Returns the node stored at that position for the site rather than building a new one.
        /// </summary>
        public CustomRadTreeNode GetServerNode(Guid siteId, int index)
        {
            return _data.Sites[siteId].ServerNodes[index];
        }
        
        public CustomRadTreeNode GetHardwareNode(DeviceModel deviceModel)
        {
            // Same empty-node fallback as GetServerNode.
            if (deviceModel == null)
                return new CustomRadTreeNode();

            return DeviceToHardwareItem(deviceModel);
        }

        public CustomRadTreeNode GetDeviceNode(DeviceModel deviceModel)
        {
            if (deviceModel == null)
                return new CustomRadTreeNode();

            return DeviceToDeviceItem(deviceModel);
        }

        public CustomRadTreeNode GetDeviceGroupNode(Guid siteId, int index)
        {
            return _data.Sites[siteId].GroupNodes[index];
        }

        /// <summary>
        /// Creates the node for one group, without children. Name holds the group Id and Tag holds
        /// the model itself. Both ParentId and DeviceGroupId take deviceGroupId, which is null for
        /// a top group. Any exception is logged as fatal and null is returned.
        /// </summary>
        public CustomRadTreeNode GetDeviceGroupNode(DeviceGroupModel groupModel, string deviceGroupId)
        {
            CustomRadTreeNode group = null;
            
            try
            {
                group = new CustomRadTreeNode()
                        {
                            Name = groupModel.Id,
                            Text = groupModel.Name,
                            DeviceGroupId = deviceGroupId,
                            ParentId = deviceGroupId,
                            Tag = groupModel,
                            Type = NodeType.Group,
                            ImageIndex = Util.FolderIconIx,
                           
                        };
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
            return group;
        }
        
        /// <summary>
        /// Builds a new tree from the site's parent group model at index, with members included by
        /// default. GetDeviceGroupNode(siteId, index) instead returns the stored node.
        /// </summary>
        public CustomRadTreeNode GetDeviceGroupNodeCopy(Guid siteId, int index, bool includeMembers = true)
        {
            return CreateTopGroupNode(_data.DeviceGroupParentModels(siteId)[index], includeMembers);
            
        }

        /// <summary>
        /// Creates a leaf node for a group member. ParentId is the owning group's Id, DeviceGroupId
        /// is topGroupId, and the icon depends only on member.Enabled. Any exception while building
        /// it is logged and null is returned, which PopulateMembers skips.
        /// </summary>
        public CustomRadTreeNode GetMemberNode(DeviceMemberModel member, 
                                               string deviceGroupId,
                                               string topGroupId)
        {
            CustomRadTreeNode memberNode = null;
            
            try
            {
                var imageIx = member.Enabled ? Icons.CameraEnabled : Icons.CameraDisabled;
                 
                memberNode = new CustomRadTreeNode()
                             {
                                 Name = member.Id,
                                 Text = member.Name,
                                 ParentId = deviceGroupId,
                                 DeviceGroupId = topGroupId,
                                 IpAddress = member.Uri.GetIpAddressFromUri(), 
                                 MacAddress = member.MacAddress,
                                 Type = NodeType.Member,
                                 ImageIndex = imageIx,
                             };
            }
            catch (Exception ex)
            {
               Logger.Fatal(ex);
            }
            return memberNode;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Name is the lowercased ServerId, while the ServerId property keeps its original case.
        /// Server nodes are always marked enabled.
        /// </summary>
        private CustomRadTreeNode DeviceToServerItem(DeviceModel device)
        {
            return new CustomRadTreeNode
                   {
                       SiteId = device.SiteId,
                       Name = device.ServerId.ToLower(),
                       Text = device.ServerName,
                       IsEnabled = true,
                       ServerId = device.ServerId,
                       Type = NodeType.Server,
                       ImageIndex = VideoOS.Platform.UI.Util.ServerIconIx
                   };
        }

        /// <summary>
        /// Picks one of four icons: enabled or disabled hardware, with the HTTPS variants replacing
        /// them when HttpsEnabled is set. For example, disabled hardware with HTTPS gets
        /// HardwareDisabledHttps.
        /// </summary>
        private CustomRadTreeNode DeviceToHardwareItem(DeviceModel device)
        {
            int imageIndex = (device.HardwareEnabled) ? Icons.HardwareEnabled : Icons.HardwareDisabled;

            if (device.HttpsEnabled)
            { 
                imageIndex = (device.HardwareEnabled) ? Icons.HardwareEnabledHttps : Icons.HardwareDisabledHttps;
            }

            // Name is the lowercased HardwareId, which device nodes use as their ParentId. This
            // node's own ParentId is the server id.
            return new CustomRadTreeNode
                   {
                       SiteId = device.SiteId,
                       Name = device.HardwareId.ToLower(),
                       Text = device.HardwareName,
                       IsEnabled = device.HardwareEnabled,
                       ServerId = device.ServerId,
                       ParentId = device.ServerId,
                       IpAddress = device.Uri.GetIpAddressFromUri(),
                       MacAddress = device.MacAddress,
                       DetectedModelName = device.DetectedModelName,
                       HttpsEnabled= device.HttpsEnabled,
                       Type = NodeType.Hardware,
                       ImageIndex = imageIndex
                   };
        }

        private CustomRadTreeNode DeviceToDeviceItem(DeviceModel device)
        {
            // Device types with no case below keep this generic camera icon.
            int imageIndex = Util.CameraIconIx;

            switch (device.DeviceType)
            {
                case NodeType.Camera:
                    // The enabled or disabled icon is the starting point. The online or offline
                    // icon replaces it only when both the hardware and the device are enabled and
                    // ProvidingVideo is known. For example, Enabled true with HardwareEnabled
                    // false gives CameraEnabled, while both true with ProvidingVideo false gives
                    // CameraOffline.
                    imageIndex = device.Enabled ? Icons.CameraEnabled : Icons.CameraDisabled;
                    if (device.HardwareEnabled && device.Enabled)
                    {
                        if (device.ProvidingVideo != null)
                        {
                            imageIndex = (bool)device.ProvidingVideo ? Icons.CameraOnline : Icons.CameraOffline;
                        }
                    }
                    break;
                case NodeType.Input:
                    imageIndex = device.Enabled ? Icons.InputEnabled : Icons.InputDisabled;
                    break;
                case NodeType.Metadata:
                    imageIndex = device.Enabled ? Icons.MetaDataEnabled : Icons.MetaDataDisabled;
                    break;
                case NodeType.Microphone:
                    imageIndex = device.Enabled ? Icons.AudioInputEnabled : Icons.AudioInputDisabled;
                    break;
                case NodeType.Speaker:
                    imageIndex = device.Enabled ? Icons.AudioOutputEnabled : Icons.AudioOutputDisabled;
                    break;
                case NodeType.Output:
                    imageIndex = device.Enabled ? Icons.OutputEnabled : Icons.OutputDisabled;
                    break;
            }

            // ParentId and ServerId are lowercased so they match the Name of the hardware and
            // server nodes built above. Tag keeps the device model.
            return new CustomRadTreeNode
                   {
                       SiteId = device.SiteId,
                       Name = device.DeviceId.ToLower(),
                       Text = device.Name,
                       ParentId = device.HardwareId.ToLower(),
                       ServerId = device.ServerId.ToLower(),
                       IsEnabled = device.Enabled,
                       IpAddress = device.Uri.GetIpAddressFromUri(),
                       MacAddress = device.MacAddress,
                       DetectedModelName = device.DetectedModelName,
                       Type = device.DeviceType,
                       Tag = device,
                       ImageIndex = imageIndex,
                       ProvidingVideo = device.ProvidingVideo
                   };
        }
        
        /// <summary>
        /// Adds one node per group in groupList under rootNode, recursing depth-first so each
        /// child's subtree is complete before it is attached. Each child's Level is the parent's
        /// plus one, and its Path extends the parent's Path with a backslash and its Id.
        /// </summary>
        private void CreateChildGroupNodes(CustomRadTreeNode rootNode,
                                           DeviceGroupModel groupModel,
                                           List<DeviceGroupModel> groupList,
                                           bool includeMembers)
        {
            foreach (var gr in groupList)
            {
                var group = gr;

                group.Level = groupModel.Level + 1;
                group.Path = $@"{groupModel.Path}\" + group.Id;

                var rootGroup = GetDeviceGroupNode(group, groupModel.Id);

                if (includeMembers)
                {
                    if (group.HasChildren)
                        PopulateMembers(rootGroup, group, groupModel.Id);                
                }
                
                // Recursion stops at groups whose Id no other group names as its ParentId.
                var childGroups = _data.Sites[group.SiteId].Groups
                                                               .Where(g => g.ParentId.Equals(group.Id, 
                                                                                             StringComparison.InvariantCultureIgnoreCase))
                                                               .ToList();
                
                if(childGroups.Any())
                    CreateChildGroupNodes(rootGroup, group, childGroups, includeMembers);
                
                // The group node is attached only after its members and subgroups are in place.
                rootNode.Nodes.Add(rootGroup);
            }
        }

        /// <summary>
        /// Sets each member's Path under the group's Path, for example "\g1\g2\m7", then adds its
        /// node. Members whose node creation returned null are skipped.
        /// </summary>
        private void PopulateMembers(CustomRadTreeNode rootNode, 
                                     DeviceGroupModel groupModel,
                                     string groupId)
        {
            for (int i = 0; i < groupModel.Members.Count; i++)
            {
                var member = groupModel.Members[i];
                
                member.Path = groupModel.Path + $@"\" + member.Id;
                
                var memberNode = GetMemberNode(member,
                                               groupModel.Id,
                                               groupId);

                if (memberNode != null)
                    rootNode.Nodes.Add(memberNode);
            }
        }
        #endregion

        #region IBaseProvider

        public void Reset()
        {
        }

        #endregion

    }
}
