/*
 * Loads, holds and saves the current Windows user's application settings as plain indented JSON in
 * a per-user folder under common application data, and keeps an EmailConfiguration view of the
 * SMTP fields. Initialize must run first: it sets the paths, reads or creates settings.json and
 * starts a file watcher. Save writes a caller-supplied settings object and then copies its fields
 * into the existing Config instance. Later writes to the file are copied in the same way by the
 * watcher, so code holding Config keeps seeing current values. EmailConfiguration is rebuilt as a
 * new object after each such update.
 */
using log4net;

using Newtonsoft.Json;

using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Models.UserSettings;
using ManagementToolbox.Providers.Security;

using System;
using System.IO;

namespace ManagementToolbox.Managers.Settings
{
    public class PrivoRio : IPrivoRio, IBaseManager
    {
        /// <summary>
        /// Supplies the default sender name and recipient address that Save fills in when those are
        /// empty.
        /// </summary>
        private readonly ILicenseProvider _license;

        protected readonly ILog Logger = LogManager.GetLogger(Constants.Application.LOGGER_CLIENT);
        /// <summary>
        /// Only the initial root path; Initialize replaces it with a path built from the common
        /// application data folder.
        /// </summary>
        private const string SETTINGS_ROOT_FOLDER = @"C:\ProgramData\The TaltaVo\QuaneBex\Config\";
        private const string JSON_FILE_NAME = "settings.json";

        private string RootSettingsPath;
        private string CurrentUserSettingsPath;
        /// <summary>
        /// Set in ReadFile; Save and OnChanged write and read this path, so they need Initialize to
        /// have run.
        /// </summary>
        private string SettingsFilePath;
        private SettingsConfiguration _config;
        private EmailConfiguration _emailConfig;

        /// <summary>
        /// Only stores the license provider; no file access happens until Initialize.
        /// </summary>
        public PrivoRio(ILicenseProvider license)
        {
            _license = license;
            RootSettingsPath = SETTINGS_ROOT_FOLDER;
        }

        public SettingsConfiguration Config
        {
            get { return _config; }
            private set { _config = value; }
        }

        public EmailConfiguration EmailConfiguration
        {
            get { return _emailConfig; }
            private set { _emailConfig = value; }
        }

        /// <summary>
        /// Config is set to a new SettingsConfiguration before reading, so it is non-null even if
        /// the read fails, and failures are logged rather than thrown. The watcher starts after
        /// ReadFile, so the first-run write inside ReadFile happens before any change events can be
        /// raised.
        /// </summary>
        public void Initialize()
        {
            try
            {
                Config = new SettingsConfiguration();
                RootSettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\The TaltaVo\QuaneBex\Config";
                CurrentUserSettingsPath = RootSettingsPath + "\\" + Environment.UserName;

                if (!Directory.Exists(CurrentUserSettingsPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(CurrentUserSettingsPath);
                }

                ReadFile();
                CreateWatcher(CurrentUserSettingsPath);
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }

        public int CameraOfflineThresholdMs()
        {
            // Convert.ToInt32 turns the stored seconds into an int, and multiplying gives
            // milliseconds: 30 becomes 30000. Values above 2,147,483 seconds exceed the int range
            // once multiplied.
            return Convert.ToInt32(Config.NotProvidingVideoThresholdSeconds) * 1000;
        }

        public int ReportSnapshotTimeoutMs()
        {
            // Seconds to milliseconds, e.g. 15 becomes 15000.
            return Config.ReportSnapshotTimeout * 1000;
        }

        /// <summary>
        /// The order of steps matters. When email is non-null its fields overwrite the matching
        /// settings fields. Empty sender or recipient are then filled from the license, and the
        /// result is written. Only after the write succeeds are the values copied into Config. The
        /// passed settings object is modified too. If the write throws, the copy into Config is
        /// skipped and the error is logged.
        /// </summary>
        public void Save(SettingsConfiguration settings, EmailConfiguration email)
        {
            try
            {
                settings.LastModifiedDate = DateTime.UtcNow;

                if (email != null)
                {
                    settings.EmailNotificationsEnabled = email.EmailNotificationsEnabled;
                    settings.AddressFrom = email.AddressFrom;
                    settings.AddressTo = email.AddressTo;
                    settings.AddressCc = email.AddressCc;
                    settings.AddressBcc = email.AddressBcc;
                    settings.CustomSmtpServer = email.CustomSmtpServer;
                    settings.SmtpServerAddress = email.ServerAddress;
                    settings.SmtpPort = email.Port;
                    settings.SmtpConnectionType = email.ConnectionType;
                    settings.SmtpUsername = email.Username;
                    settings.SmtpPassword = email.Password;
                }

                if (string.IsNullOrEmpty(settings.AddressFrom))
                {
                    settings.AddressFrom = GetDefaultFrom();
                }
                if (string.IsNullOrEmpty(settings.AddressTo))
                {
                    settings.AddressTo = GetDefaultTo();
                }

                // Unlike the login file, this file is stored unencrypted, as indented JSON.
                string jsonValue = JsonConvert.SerializeObject(settings, Formatting.Indented,
                    CommonHelper.GetJsonSerializeSettings());
                File.WriteAllText(SettingsFilePath, jsonValue);

                //Populate Settings Configuration with new settings
                UpdateSettingsConfigFromFile(settings);
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }

        /// <summary>
        /// Returns a new object with the listed fields copied from Config, so a caller can edit it
        /// and pass it to Save without changing Config first. LastModifiedDate is not among the
        /// copied fields.
        /// </summary>
        public SettingsConfiguration Clone()
        {
            return new SettingsConfiguration()
            {
                SnapshotPath = Config.SnapshotPath,
                MaxProcessThreshold = Config.MaxProcessThreshold,
                MaxBatchCount = Config.MaxBatchCount,

                ReportSnapshotTimeout = Config.ReportSnapshotTimeout,
                IncludeInterconnect = Config.IncludeInterconnect,
                DashboardEnabled = Config.DashboardEnabled,

                ChartOptionShowLabels = Config.ChartOptionShowLabels,
                ChartOptionDisplayStacked = Config.ChartOptionDisplayStacked,
                CameraStorageDefaultTopCount = Config.CameraStorageDefaultTopCount,
                StorageHealthDefaultThreshold = Config.StorageHealthDefaultThreshold,
                StorageHealthDefaultStorageType = Config.StorageHealthDefaultStorageType,

                NotProvidingVideoThresholdSeconds = Config.NotProvidingVideoThresholdSeconds,
                MinConcurrentEmailNotifications = Config.MinConcurrentEmailNotifications,
                MaxConcurrentEmailNotifications = Config.MaxConcurrentEmailNotifications,
                MaxConcurrentIntervalInSeconds = Config.MaxConcurrentIntervalInSeconds,

                EmailNotificationsEnabled = Config.EmailNotificationsEnabled,
                AddressFrom = Config.AddressFrom,
                AddressTo = Config.AddressTo,
                AddressCc = Config.AddressCc,
                AddressBcc = Config.AddressBcc,
                CustomSmtpServer = Config.CustomSmtpServer,
                SmtpServerAddress = Config.SmtpServerAddress,
                SmtpUsername = Config.SmtpUsername,
                SmtpPassword = Config.SmtpPassword,
                SmtpPort = Config.SmtpPort,
                SmtpConnectionType = Config.SmtpConnectionType,

                AddressScanTimeout = Config.AddressScanTimeout
            };
        }

        #region Private

        /// <summary>
        /// On first run, Save(Config, null) writes the default object, with sender and recipient
        /// filled from the license. The file is then parsed back into a new Config instance, and
        /// EmailConfiguration is built from it.
        /// </summary>
        private void ReadFile()
        {
            try
            {
                SettingsFilePath = CurrentUserSettingsPath + "\\" + JSON_FILE_NAME;
                if(!File.Exists(SettingsFilePath))
                {
                    Save(Config, null) ;
                }
                Config = JsonConvert.DeserializeObject<SettingsConfiguration>(CommonHelper.ReadJsonFromFile(SettingsFilePath),
                    CommonHelper.GetJsonSerializeSettings());

                UpdateEmailserverConfigFromFile();
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }

        private string GetDefaultFrom()
        {
            // Trims the license full name and removes apostrophes, so " Ann's Lab " becomes "Anns
            // Lab"; a null FullName gives an empty string through the concatenation.
            return "" + _license.FullName?.Trim().Replace("'", "") + "";
        }

        private string GetDefaultTo()
        {
            // The license email is used as-is, so it may be null if the license has none.
            return _license.Email;
        }

        /// <summary>
        /// Maps the SMTP-related fields of Config onto a new EmailConfiguration. Several names
        /// differ (SmtpServerAddress to ServerAddress, SmtpPort to Port, SmtpUsername to Username),
        /// the reverse of the mapping in Save.
        /// </summary>
        private void UpdateEmailserverConfigFromFile()
        {
            EmailConfiguration = new EmailConfiguration()
            {
                EmailNotificationsEnabled = Config.EmailNotificationsEnabled,
                AddressFrom = Config.AddressFrom,
                AddressTo = Config.AddressTo,
                AddressCc = Config.AddressCc,
                AddressBcc = Config.AddressBcc,
                CustomSmtpServer = Config.CustomSmtpServer,
                ServerAddress = Config.SmtpServerAddress,
                Port = Config.SmtpPort,
                ConnectionType = Config.SmtpConnectionType,
                Username = Config.SmtpUsername,
                Password = Config.SmtpPassword
            };
        }

        /// <summary>
        /// Copies field by field into the existing Config instead of assigning the argument, so the
        /// instance other code holds stays the same. When settings is Config itself, as in the
        /// first-run Save, each copy leaves the value unchanged. Ends by rebuilding
        /// EmailConfiguration.
        /// </summary>
        private void UpdateSettingsConfigFromFile(SettingsConfiguration settings)
        {
            Config.AddressScanTimeout = settings.AddressScanTimeout;

            Config.SnapshotPath = settings.SnapshotPath;
            Config.MaxProcessThreshold = settings.MaxProcessThreshold;
            Config.MaxBatchCount = settings.MaxBatchCount;

            Config.ReportSnapshotTimeout = settings.ReportSnapshotTimeout;
            Config.IncludeInterconnect = settings.IncludeInterconnect;
            Config.DashboardEnabled = settings.DashboardEnabled;

            Config.ChartOptionShowLabels = settings.ChartOptionShowLabels;
            Config.ChartOptionDisplayStacked = settings.ChartOptionDisplayStacked;
            Config.CameraStorageDefaultTopCount = settings.CameraStorageDefaultTopCount;
            Config.StorageHealthDefaultThreshold = settings.StorageHealthDefaultThreshold;
            Config.StorageHealthDefaultStorageType = settings.StorageHealthDefaultStorageType;

            Config.NotProvidingVideoThresholdSeconds = settings.NotProvidingVideoThresholdSeconds;
            Config.MinConcurrentEmailNotifications = settings.MinConcurrentEmailNotifications;
            Config.MaxConcurrentEmailNotifications = settings.MaxConcurrentEmailNotifications;
            Config.MaxConcurrentIntervalInSeconds = settings.MaxConcurrentIntervalInSeconds;

            Config.EmailNotificationsEnabled = settings.EmailNotificationsEnabled;
            Config.AddressFrom = settings.AddressFrom;
            Config.AddressTo = settings.AddressTo;
            Config.AddressCc = settings.AddressCc;
            Config.AddressBcc = settings.AddressBcc;
            Config.CustomSmtpServer = settings.CustomSmtpServer;
            Config.SmtpServerAddress = settings.SmtpServerAddress;
            Config.SmtpUsername = settings.SmtpUsername;
            Config.SmtpPassword = settings.SmtpPassword;
            Config.SmtpPort = settings.SmtpPort;
            Config.SmtpConnectionType = settings.SmtpConnectionType;

            UpdateEmailserverConfigFromFile();
        }

        /// <summary>
        /// Watches last-write changes of .json files in the user folder and sends them to
        /// OnChanged, which runs on a thread-pool thread rather than the caller's thread.
        /// </summary>
        private void CreateWatcher(string folder)
        {
            try
            {
                var watcher = new FileSystemWatcher()
                {
                    Path = folder,
                    NotifyFilter = NotifyFilters.LastWrite
                };
                watcher.Filter = "*.json";
                watcher.Changed += new FileSystemEventHandler(OnChanged);
                watcher.EnableRaisingEvents = true;
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }

        /// <summary>
        /// The *.json filter also matches other files in the folder, such as user.json written by
        /// LoginFormSettings, so only an exact, case-sensitive match on settings.json triggers a
        /// reload. The file is re-read from SettingsFilePath and copied into Config. A failed read
        /// or parse is logged and leaves the current values in place.
        /// </summary>
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            try
            {
                if (!e.Name.Equals(JSON_FILE_NAME))
                {
                    return;
                }

                var config = JsonConvert.DeserializeObject<SettingsConfiguration>(CommonHelper.ReadJsonFromFile(SettingsFilePath),
                    CommonHelper.GetJsonSerializeSettings());
                UpdateSettingsConfigFromFile(config);
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }

        #endregion

        /// <summary>
        /// Nothing to clear: the user settings stay loaded.
        /// </summary>
        public void Reset()
        {
        }
    }
}
