// Stand-in for the maker's library TaltaVo: live state of a camera.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>Live state of a camera with its hardware.</summary>
    public class CameraState
    {
        public Guid CameraId { get; set; }
        public string CameraName { get; set; }
        public string ServerName { get; set; }
        public string SiteName { get; set; }
        public string HardwareName { get; set; }
        public string HardwareBrand { get; set; }
        public string HardwareModel { get; set; }
        public string HardwareIpAddress { get; set; }
        public string HardwareMacAddress { get; set; }
        public EntityState State { get; set; }
    }
}
