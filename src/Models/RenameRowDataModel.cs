/*
 * Mutable row pairing display strings and an include flag with live platform objects; no logic
 * here keeps the strings and objects in step.
 */
using TaltaVo.Models;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Models
{
    public class RenameRowDataModel
    {
        public RenameRowDataModel()
        {
        }

        public bool IncludeRow { get; set; }
        public string HardwareName { get; set; }
        public string RecordingServerName { get; set; }
        public string DeviceName { get; set; }
        public string GroupName { get; set; }
        public string CameraName { get; set; }
        public string UpdatedName { get; set; }

        public DeviceGroupModel DeviceGroup { get; set; }

        /// <summary>
        /// A public field, unlike every other member here, so Type.GetProperties does not list it.
        /// </summary>
        public ConfigurationItem ConfigurationItem;
        public Hardware Hardware { get; set; }
        public Item Device { get; set; }
        public RecordingServer RecordingServer { get; set; }
    }
}
