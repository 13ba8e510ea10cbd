/*
 * Holds default settings in memory: Config and EmailConfiguration are made once, nothing is read,
 * and Save and Reset keep nothing.
 */
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Models.UserSettings;

namespace ManagementToolbox.Tests.Support
{
    /// <summary>The user's settings with their defaults (the program reads and writes them in a file).</summary>
    public sealed class TestSettings : IPrivoRio
    {
        public SettingsConfiguration Config { get; } = new SettingsConfiguration();
        public EmailConfiguration EmailConfiguration { get; } = new EmailConfiguration();
        public void Initialize() { }
        /// <summary>
        /// Seconds are turned into milliseconds, so a threshold of 30 seconds gives 30000.
        /// </summary>
        public int CameraOfflineThresholdMs() => Config.NotProvidingVideoThresholdSeconds * 1000;
        public int ReportSnapshotTimeoutMs() => Config.ReportSnapshotTimeout * 1000;
        public void Save(SettingsConfiguration settings, EmailConfiguration email) { }
        /// <summary>
        /// Returns the live Config itself, so changes made through the clone change these settings.
        /// </summary>
        public SettingsConfiguration Clone() => Config;
        public void Reset() { }
    }
}
