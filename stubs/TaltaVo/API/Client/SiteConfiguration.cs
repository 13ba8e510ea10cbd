// Stand-in for the maker's library TaltaVo: a site's notification, licence and e-mail settings.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>Settings a site keeps for notifications, licence stamp and default recipients.</summary>
    public class SiteConfiguration
    {
        public bool NotificationsEnabled { get; set; }
        public TimeSpan NotificationsCameraOfflineThreshold { get; set; }
        public TimeSpan NotificationsRecordingServerOfflineThreshold { get; set; }
        public int NotificationsMaxCount { get; set; }
        public TimeSpan NotificationsMaxCountInterval { get; set; }
        public int NotificationsMinCameraCount { get; set; }
        public bool IncludeInterconnect { get; set; }
        public string DefaultEmailTo { get; set; }
        public string DefaultEmailCc { get; set; }
        public string DefaultEmailBcc { get; set; }
        public string EncryptedLicenseType { get; set; }
        public string EncryptedLicenseExpiration { get; set; }
        public string EncryptedLicenseCount { get; set; }
    }
}
