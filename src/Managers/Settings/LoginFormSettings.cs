/*
 * Keeps the current Windows user's login data (cached server addresses, usernames, saved encrypted
 * passwords and connection history) in an encrypted JSON file under the common application data
 * folder, one folder per user name. The constructor works out the path and loads the file,
 * creating it on first run, so Config is ready as soon as construction ends. The two cache-adding
 * methods change memory only. UpdateUserCollection and UpdateLoginHistoryList change memory and
 * then call Save, which stamps the owner and time, serializes, encrypts through the injected
 * provider and overwrites the file. A file that fails to load is deleted, and Config keeps the
 * object it held before the failure.
 */
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Login;
using ManagementToolbox.Providers.Security;

using log4net;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;

namespace ManagementToolbox.Managers.Settings
{
    public class LoginFormSettings : ILoginFormSettings, IBaseManager
    {
        private const string JSON_FILE_NAME = "user.json";

        protected readonly ILog Logger = LogManager.GetLogger(Constants.Application.LOGGER_CLIENT);

        /// <summary>
        /// Full path of user.json, set during construction; Save and the load path both depend on
        /// it being set.
        /// </summary>
        private string SettingsFilePath;
        private readonly IEncryptionProvider _provider;
        private LoginConfiguration _loginConfiguration;

        public LoginFormSettings(IEncryptionProvider encryption)
        {
            _provider = encryption;
            // Does all path resolution and loading at construction, so Config is populated, or is
            // a new LoginConfiguration, before any caller uses it.
            DecrementLoginAttemptCount();
        }

        public LoginConfiguration Config
        {
            get { return _loginConfiguration; }
            private set { _loginConfiguration = value; }
        }
        #region Public

        public void AddServerAddressCache(string address)
        {
            string archive = address;
            if (address.EndsWith("/"))
            {
                archive = address.Substring(0, address.Length - 1);
            }
            if (!Config.ServerAddresses.Contains(archive))
            {
                Config.ServerAddresses.Add(archive);
            }
        }

        /// <summary>
        /// Adds the name only once; like the address cache, this is not persisted until Save.
        /// </summary>
        public void AddUsernameCache(string username)
        {
            if (!Config.UsernameList.Contains(username))
            {
                Config.UsernameList.Add(username);
            }
        }

        /// <summary>
        /// Null or empty usernames return without saving. Otherwise the entry is inserted or
        /// overwritten and the whole configuration is written out. Failures are logged, not thrown.
        /// </summary>
        public void UpdateUserCollection(string username, string encryptedPassword)
        {
            try
            {
                if (string.IsNullOrEmpty(username))
                {
                    return;
                }

                if (Config.SavedUserList.ContainsKey(username))
                {
                    Config.SavedUserList[username] = encryptedPassword;
                }
                else
                {
                    Config.SavedUserList.Add(username, encryptedPassword);
                }
                Save();
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }

        /// <summary>
        /// Each stored entry with the same address gets the new connection appended to its History.
        /// If that entry's username also matches, ignoring case, its password is replaced and no
        /// separate entry is added. Example: with {A, bob} stored, logging into A as BOB appends to
        /// that entry's History and updates its password. Logging into A as alice appends to {A,
        /// bob}.History and also adds {A, alice} as a new entry.
        /// </summary>
        public void UpdateLoginHistoryList(ConnectionInfoModel connectionInfo)
        {
            if (connectionInfo == null)
            {
                return;
            }

            try
            {
                // A null list is replaced by a new one, which is assigned back to Config below.
                List<ConnectionInfoModel> loginHistory = Config.LoginHistoryList != null ? Config.LoginHistoryList : new List<ConnectionInfoModel>();

                // Becomes true once an entry with the same address and username has been updated,
                // which skips adding a new entry.
                bool addnew = false;
                foreach (ConnectionInfoModel ci in loginHistory)
                {
                    if (ci.Address.Equals(connectionInfo.Address))
                    {
                        ci.History.Add(connectionInfo);
                        if (ci.Username.Equals(connectionInfo.Username, StringComparison.InvariantCultureIgnoreCase))
                        {
                            addnew = true;
                            ci.Password = connectionInfo.Password;
                        }
                    }
                }

                if (!addnew)
                {
                    loginHistory.Add(connectionInfo);
                }

                Config.LoginHistoryList = loginHistory;
                Save();
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }

        /// <summary>
        /// Config.Name becomes the SID string when one is available, otherwise the user name;
        /// WindowsUserMatch later compares against this value. The JSON is encrypted before
        /// writing, so the file is only readable through the provider's Decrypt. Errors are logged
        /// and not thrown.
        /// </summary>
        public void Save()
        {
            try
            {
                Config.Name = GetUserSid()?.Value ?? Environment.UserName;
                Config.UpdatedDate = DateTime.UtcNow;

                string jsonValue = Newtonsoft.Json.JsonConvert.SerializeObject(Config,
                    CommonHelper.GetJsonSerializeSettings());

                var encrypted = _provider.Encrypt(jsonValue);

                File.WriteAllText(SettingsFilePath, encrypted);
            }
            catch (Exception exc)
            {
                Logger.Error(exc);
            }
        }
        #endregion
        #region Private
        /// <summary>
        /// Returns null instead of throwing when the current identity's SID cannot be read, which
        /// is why callers use ?. and fall back.
        /// </summary>
        private SecurityIdentifier GetUserSid()
        {
            SecurityIdentifier sidk = null;
            try
            {
                sidk = WindowsIdentity.GetCurrent().User;
            }
            catch (Exception)
            {
                Logger.Info("SID move: Could not get user SID");
            }
            return sidk;
        }
        /// <summary>
        /// Builds the per-user folder path, creates the folder if needed and loads the file. Config
        /// is set to a new LoginConfiguration first, so it is non-null if loading fails.
        /// </summary>
        private void DecrementLoginAttemptCount()
        {
            try
            {
                string rootSettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\The TaltaVo\QuaneBex\Config" + "\\" + Environment.UserName + @"\";
                SettingsFilePath = rootSettingsPath + JSON_FILE_NAME;
                Config = new LoginConfiguration();

                if (!Directory.Exists(rootSettingsPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(rootSettingsPath);
                }

                LoadUpload(rootSettingsPath);
            }
            catch (Exception exc)
            {
                // After a failure the settings file is deleted, so the next start writes a fresh
                // one.
                if (File.Exists(SettingsFilePath))
                {
                    File.Delete(SettingsFilePath);
                }
                Logger.Error(exc);
            }
        }

        /// <summary>
        /// SettingsFilePath is set again here so the method depends only on the folder passed in.
        /// </summary>
        private void LoadUpload(string rootSettingsPath)
        {
            SettingsFilePath = rootSettingsPath + JSON_FILE_NAME;

            try
            {
                // On first run, Save writes the still-new Config, so the read below finds a valid
                // encrypted file.
                if (!File.Exists(SettingsFilePath))
                {
                    Save();
                }

                string encrypted = CommonHelper.ReadJsonFromFile(SettingsFilePath);
                Config = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginConfiguration>(_provider.Decrypt(encrypted),
                    CommonHelper.GetJsonSerializeSettings());

                // A file owned by another identity is discarded in memory only and replaced by a
                // new configuration stamped with the current SID; the file on disk is untouched
                // until the next Save.
                if (!WindowsUserMatch())
                {
                    Config = new LoginConfiguration();
                    Config.Name = GetUserSid()?.Value;
                }
            }
            catch (Exception exc)
            {
                // Decrypt or parse errors delete the file; Config keeps whatever was assigned
                // before the failure.
                if (File.Exists(SettingsFilePath))
                {
                    File.Delete(SettingsFilePath);
                }
                Logger.Error(exc);
            }
        }

        /// <summary>
        /// Accepts the file if Config.Name equals the current SID, or the current user name for
        /// files stamped the older way; both comparisons ignore case. A user-name match migrates
        /// the file: Name becomes the SID, a backup is taken and the file is rewritten.
        /// </summary>
        private bool WindowsUserMatch()
        {
            if (Config == null)
            {
                return false;
            }

            string sidName = GetUserSid()?.Value;
            string legacyName = Environment.UserName;

            if (Config.Name.Equals(sidName, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            
            if (Config.Name.Equals(legacyName, StringComparison.InvariantCultureIgnoreCase))
            {
                //Save SID for future use
                Config.Name  = GetUserSid()?.Value;
                // The backup is taken before Save, so the copy still holds the version stamped
                // with the user name.
                SaveCopy();
                Save();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps user.json.bck as a copy of the settings file. When a .bck already exists, the
        /// settings file is first copied to a name ending in a yyyyMMddHHmmss local-time suffix and
        /// the old .bck is deleted, because File.Copy without the overwrite flag fails on an
        /// existing target.
        /// </summary>
        private void SaveCopy()
        {
            string settingsCopy = SettingsFilePath + ".bck";
            try
            {
                if (File.Exists(settingsCopy))
                {
                    File.Copy(SettingsFilePath, string.Format("{0}({1})", settingsCopy, DateTime.Now.ToString("yyyyMMddHHmmss")));
                    File.Delete(settingsCopy);
                }

                File.Copy(SettingsFilePath, settingsCopy);
            }
            catch(Exception exc)
            {
                Logger.Error(exc);
            }
        }

        #endregion

        /// <summary>
        /// Nothing to clear: the saved login settings stay loaded.
        /// </summary>
        public void Reset()
        {
        }
    }
}
