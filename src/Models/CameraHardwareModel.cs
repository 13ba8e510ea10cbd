using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Models
{
    /// <summary>
    /// The hardware item a password row stands for.
    /// </summary>
    public class CameraHardwareModel
    {
        public Hardware Hardware { get; set; }
    }
}
