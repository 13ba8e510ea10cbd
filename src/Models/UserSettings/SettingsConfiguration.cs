using System;
using MailKit.Security;
using ManagementToolbox.Enum;

namespace ManagementToolbox.Models.UserSettings
{
    /// <summary>
    /// The user's global settings, stored as settings.json. The initial values are the defaults
    /// written on first start.
    /// </summary>
    public class SettingsConfiguration
    {
        public DateTime LastModifiedDate { get; set; }

        #region Advanced

        public string SnapshotPath { get; set; }
        public int MaxProcessThreshold { get; set; }
        /// <summary>
        /// Servers per camera-storage worker; must be above 0.
        /// </summary>
        public int MaxBatchCount { get; set; } = 5;
        /// <summary>
        /// Seconds to wait for a camera snapshot in a report (5 to 60).
        /// </summary>
        public int ReportSnapshotTimeout { get; set; } = 10;
        /// <summary>
        /// Milliseconds to wait for each device's reply in an address scan (10 to 1000).
        /// </summary>
        public int AddressScanTimeout { get; set; } = 100;
        public bool IncludeInterconnect { get; set; }

        #endregion

        #region Dashboard

        public bool DashboardEnabled { get; set; } = true;
        public bool ChartOptionShowLabels { get; set; }
        public bool ChartOptionDisplayStacked { get; set; }
        /// <summary>
        /// One of 10, 20, 30, 40, 50.
        /// </summary>
        public int CameraStorageDefaultTopCount { get; set; } = 10;
        /// <summary>
        /// Free-space percentage: one of 15, 25, 35, 45.
        /// </summary>
        public int StorageHealthDefaultThreshold { get; set; } = 15;
        public FilterStorageType StorageHealthDefaultStorageType { get; set; } = FilterStorageType.All;

        #endregion

        #region Live monitoring and notifications

        public int NotProvidingVideoThresholdSeconds { get; set; } = 90;
        public int MinConcurrentEmailNotifications { get; set; } = 1;
        /// <summary>
        /// 0 means no limit.
        /// </summary>
        public int MaxConcurrentEmailNotifications { get; set; }
        public int MaxConcurrentIntervalInSeconds { get; set; }

        #endregion

        #region E-mail

        public bool EmailNotificationsEnabled { get; set; }
        public string AddressFrom { get; set; }
        /// <summary>
        /// Addresses separated by ";" or ",".
        /// </summary>
        public string AddressTo { get; set; }
        public string AddressCc { get; set; } = string.Empty;
        public string AddressBcc { get; set; } = string.Empty;
        public bool CustomSmtpServer { get; set; }
        public string SmtpServerAddress { get; set; }
        public int SmtpPort { get; set; }
        public SecureSocketOptions SmtpConnectionType { get; set; }
        public string SmtpUsername { get; set; }
        /// <summary>
        /// Encrypted.
        /// </summary>
        public string SmtpPassword { get; set; }

        #endregion
    }
}
