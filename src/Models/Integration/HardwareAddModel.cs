using System;
using System.Collections.Generic;
using ManagementToolbox.Enum;
using ManagementToolbox.Models.Drivers.Halo;
using ManagementToolbox.Models.Drivers.Halo.Config;
using TaltaVo.Models;
using TaltaVo.Models.Enums;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Models.Integration
{
    /// <summary>
    /// A piece of hardware being added to a recording server, with the driver settings of
    /// integrated sensors and the outcome of the save.
    /// </summary>
    public class HardwareAddModel
    {
        #region Device

        /// <summary>
        /// Empty until the hardware is registered in the video management system.
        /// </summary>
        public Guid Id { get; set; }
        public Guid SiteId { get; set; }
        public string Name { get; set; }
        public string IpAddress { get; set; }
        public string MacAddress { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool Selected { get; set; }
        /// <summary>
        /// True once the device answered a login.
        /// </summary>
        public bool Connected { get; set; }

        #endregion

        #region Registration

        public Guid RecordingServerId { get; set; }
        public string RecordingServerName { get; set; }
        public VmsHardwareDriver VmsHardwareDriver { get; set; }
        /// <summary>
        /// The hardware item once registered; null before.
        /// </summary>
        public Hardware Hardware { get; set; }
        /// <summary>
        /// Groups the hardware's cameras are added to.
        /// </summary>
        public List<DeviceGroupModel> DeviceGroups { get; set; } = new List<DeviceGroupModel>();
        /// <summary>
        /// Other devices whose events the hardware's events relate to.
        /// </summary>
        public List<DeviceMemberModel> DeviceMembers { get; set; } = new List<DeviceMemberModel>();

        #endregion

        #region Integrated sensor

        public AlviMexEnum AlviMex { get; set; }
        public HaloResponseModel HaloModel { get; set; }
        public HaloConfigResponseModel HaloConfigModel { get; set; }

        #endregion

        #region Outcome

        public NotificationType SaveStatus { get; set; }
        public string SaveStatusMessage { get; set; }

        #endregion
    }
}
