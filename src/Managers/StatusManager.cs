using System;
using System.Linq;
using log4net;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Models;
using ManagementToolbox.Providers.Client;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers
{
    /// <summary>
    /// Writes the enabled state of hardware and devices (SDK items), the HTTPS setting of
    /// hardware and driver-setting values (Configuration API), to the VMS.
    /// </summary>
    public class StatusManager : IStatusManager
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Values written to the hardware's HTTPS driver setting.</summary>
        private const string SettingOn = "Yes";
        private const string SettingOff = "No";

        private readonly IConfigApiClientProvider _config;
        private readonly ILoginManager _login;

        #endregion

        #region Constructor

        public StatusManager(IConfigApiClientProvider config, ILoginManager login)
        {
            _config = config;
            _login = login;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Enables or disables a hardware, camera, microphone, speaker, output or input event of
        /// the VMS and saves it. Returns an empty string when it was saved, otherwise why not.
        /// </summary>
        public string SaveStatus(object device, bool isEnabled)
        {
            string name = null;
            try
            {
                switch (device)
                {
                    case Hardware hardware:
                        name = hardware.Name;
                        hardware.Enabled = isEnabled;
                        hardware.Save();
                        break;
                    case Camera camera:
                        name = camera.Name;
                        camera.Enabled = isEnabled;
                        camera.Save();
                        break;
                    case Microphone microphone:
                        name = microphone.Name;
                        microphone.Enabled = isEnabled;
                        microphone.Save();
                        break;
                    case Speaker speaker:
                        name = speaker.Name;
                        speaker.Enabled = isEnabled;
                        speaker.Save();
                        break;
                    case Output output:
                        name = output.Name;
                        output.Enabled = isEnabled;
                        output.Save();
                        break;
                    case InputEvent input:
                        name = input.Name;
                        input.Enabled = isEnabled;
                        input.Save();
                        break;
                    default:
                        return $"Unable to {(isEnabled ? "enable" : "disable")} an item of type {device?.GetType().Name ?? "null"}.";
                }

                Logger.Info($"{name} {(isEnabled ? "enabled" : "disabled")}");
                return string.Empty;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return $"Unable to {(isEnabled ? "enable" : "disable")} {name}: {e.Message}";
            }
        }

        /// <summary>
        /// Sets a driver-setting value of a stream in the item (not yet saved). A typeId holding
        /// "|" names two settings that take the two halves of an "x"-separated value, e.g.
        /// "w|h" with "1920x1080". Returns false when a setting is not found or the value is empty.
        /// </summary>
        public bool SetPropertyValue(SettingUpdateRowModel device, ConfigurationItem item, string streamId, string typeId, string value)
        {
            if (item?.Properties == null || string.IsNullOrEmpty(typeId) || string.IsNullOrEmpty(value))
            {
                return false;
            }

            try
            {
                if (typeId.Contains("|"))
                {
                    var ids = typeId.Split('|');
                    var values = value.Split('x');
                    if (values.Length < 2) return false;
                    bool first = SetPropertyValue(device, item, streamId, ids[0], values[0]);
                    bool second = SetPropertyValue(device, item, streamId, ids[1], values[1]);
                    return first && second;
                }

                var property = CommonHelper.GetProperty(item.Properties, typeId, streamId ?? string.Empty);
                if (property == null)
                {
                    Logger.Warn($"Setting {typeId} of stream {streamId} not found for {device?.Name}");
                    return false;
                }

                property.Value = value;
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Turns the HTTPS driver setting of the row's hardware (Id) on or off and saves it
        /// through the site's Configuration API.
        /// </summary>
        public bool SaveHttpsStatus(SettingUpdateRowModel hardware, bool isEnabled)
        {
            if (hardware == null || !_login.Sessions.ContainsKey(hardware.SiteId))
            {
                return false;
            }

            try
            {
                var client = _config.GetApiClient(_login.Sessions[hardware.SiteId].MasterSite);
                var settings = client.GetItem("HardwareDriverSettings[" + hardware.Id + "]");
                var property = settings?.Properties?.FirstOrDefault(p => IsHttpsKey(p.Key));
                if (property == null)
                {
                    Logger.Warn($"Hardware {hardware.Name} ({hardware.Id}) has no HTTPS setting");
                    return false;
                }

                property.Value = isEnabled ? SettingOn : SettingOff;
                var saved = client.SetItem(settings);
                if (saved == null || !saved.ValidatedOk)
                {
                    Logger.Warn($"HTTPS of {hardware.Name} ({hardware.Id}) was not accepted");
                    return false;
                }

                Logger.Info($"HTTPS of {hardware.Name} turned {(isEnabled ? "on" : "off")}");
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        /// <summary>Nothing is kept between calls.</summary>
        public void Reset()
        {
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// The on/off HTTPS setting: a key naming HTTPS or SSL, not its port.
        /// </summary>
        private static bool IsHttpsKey(string key)
        {
            var lower = key.ToLowerInvariant();
            return (lower.Contains("https") || lower.Contains("ssl")) && !lower.Contains("port");
        }

        #endregion
    }
}
