namespace ManagementToolbox.Models.Analytics
{
    /// <summary>
    /// Hardware, camera and device counts of one recording server or of all servers of a site.
    /// </summary>
    public class RecorderDeviceAnalyticModel
    {
        public int HardwareCount { get; set; }
        public int HardwareEnabledCount { get; set; }
        public int HardwareDisabledCount { get; set; }
        public int CameraCount { get; set; }
        public int CameraEnabledCount { get; set; }
        public int CameraDisabledCount { get; set; }
        public int DeviceCount { get; set; }
        public int DeviceEnabledCount { get; set; }
        public int DeviceDisabledCount { get; set; }
    }
}
