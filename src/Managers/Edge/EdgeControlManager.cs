/*
 * Sends one-off hardware commands (reboot, autofocus and zoom) to a single device. Each method
 * takes the login session for the device's site from the login manager and gets that site's
 * hardware command client. It passes the device's hardware id, parsed as a Guid, together with the
 * session token. Errors are logged with the device name, MAC address and URI and are not rethrown,
 * so callers receive no result.
 */
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Models.Login;
using ManagementToolbox.Providers.Client;
using System;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Passwords;

namespace ManagementToolbox.Managers.Edge
{
    public class EdgeControlManager : IEdgeControlManager, IBaseManager
    {
        private readonly IPasswordManager _passwords;
        private readonly ILoginManager _login;
        private readonly ITorneTroClientProvider _torneTro;
        protected readonly ILog Logger = LogManager.GetLogger(typeof(EdgeControlManager));

        public EdgeControlManager(IPasswordManager passwords, ILoginManager login, ITorneTroClientProvider torneTro)
        {
            _passwords = passwords;
            _login = login;
            _torneTro = torneTro;
        }

        /// <summary>
        /// Guid.Parse throws FormatException for a malformed HardwareId, and a null session makes
        /// the token lookup throw. The general catch logs both.
        /// </summary>
        public void Reboot(DeviceModel deviceModel)
        {
            try
            {
                UserLoginModel userLogin = _login.GetLoginSession(deviceModel.SiteId);
                // The returned task is discarded rather than awaited, so the info line follows the
                // start of the request and not its completion. The catch blocks see only
                // exceptions thrown before the task is returned.
                _ = _torneTro.HardwareCommandClient(deviceModel.SiteId).RebootAsync(Guid.Parse(deviceModel.HardwareId), userLogin.LoginSettings.Token);
                Logger.Info("Manually rebooting " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
            }
            catch (AggregateException er)
            {
                Logger.Debug(er.InnerException);
                Logger.Error("Could not reboot " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
            }
            catch (Exception ex)
            {
                Logger.Error("Could not reboot " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same flow as Reboot, with the autofocus command and its own log text.
        /// </summary>
        public void Autofocus(DeviceModel deviceModel)
        {
            try
            {
                UserLoginModel userLogin = _login.GetLoginSession(deviceModel.SiteId);
                _ = _torneTro.HardwareCommandClient(deviceModel.SiteId).AutofocusAsync(Guid.Parse(deviceModel.HardwareId), userLogin.LoginSettings.Token);
                Logger.Info("Manually refocusing " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
            }
            catch (AggregateException er)
            {
                Logger.Debug(er.InnerException);
                Logger.Error("Could not refocus " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
            }
            catch (Exception ex)
            {
                Logger.Error("Could not refocus " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// value is passed to the zoom command unchanged, with no range check here.
        /// </summary>
        public void Zoom(DeviceModel deviceModel, int value)
        {
            try
            {
                UserLoginModel userLogin = _login.GetLoginSession(deviceModel.SiteId);
                _ = _torneTro.HardwareCommandClient(deviceModel.SiteId).ZoomAsync(Guid.Parse(deviceModel.HardwareId), value, userLogin.LoginSettings.Token);
                Logger.Info("Manually zooming into " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
            }
            catch (AggregateException er)
            {
                Logger.Debug(er.InnerException);
                Logger.Error("Could not zoom into " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
            }
            catch (Exception ex)
            {
                Logger.Error("Could not zoom into " + deviceModel.HardwareName + " (" + deviceModel.MacAddress + ") @ " + deviceModel.Uri + "...");
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// No per-call state is kept, so there is nothing to reset.
        /// </summary>
        public void Reset ()
        {
        }

    }
}
