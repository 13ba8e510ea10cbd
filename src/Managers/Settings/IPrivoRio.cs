/*
 * Declares access to settings and email configuration. It has an Initialize call, the current
 * configurations, two millisecond timeout values, a Save that takes both configurations, and a
 * Clone that returns a SettingsConfiguration.
 */
using ManagementToolbox.Managers;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Models.UserSettings;

namespace ManagementToolbox.Managers.Settings
{
    public interface IPrivoRio : IBaseManager
    {
        void Initialize();
        SettingsConfiguration Config { get; }
        EmailConfiguration EmailConfiguration { get; }
        int CameraOfflineThresholdMs();
        int ReportSnapshotTimeoutMs();
        void Save(SettingsConfiguration settings, EmailConfiguration email);
        SettingsConfiguration Clone();
    }
}
