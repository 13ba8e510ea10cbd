// Stand-in for the maker's library TaltaVo: the device groups to save after an automatic grouping.
using System;
using System.Collections.Generic;

namespace TaltaVo.Models.Request
{
    /// <summary>Device groups (with their members) to create or update on a site.</summary>
    public class UpdateDeviceGroupsRequest
    {
        public Guid SiteId { get; set; }

        /// <summary>Number of cameras selected for grouping.</summary>
        public int SelectionCount { get; set; }

        public List<DeviceGroupModel> DeviceGroups { get; set; } = new List<DeviceGroupModel>();
    }
}
