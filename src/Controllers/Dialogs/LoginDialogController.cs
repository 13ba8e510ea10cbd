using ManagementToolbox.Managers;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Controllers.Dialogs
{
    /// <summary>
    /// Implements methods for communicating between UI and data services for relevant functionality.
    /// </summary>
    public class LoginDialogController : ILoginDialogController, IBaseManager
    {
        /// <summary>
        /// This holder declares IBaseManager rather than IBaseDialogController, so code that looks
        /// up dialog controllers by IBaseDialogController will not find it. All seven fields are
        /// readonly.
        /// </summary>
        private readonly ILoginManager _login;
        private readonly IEncryptionProvider _encryption;
        private readonly ILicenseProvider _license;
        private readonly ILoginFormSettings _settings;
        /// <summary>
        /// This field is qualified as Global.ISettingsDialogController because only the Global
        /// namespace's parent is imported here. Removing the prefix would not resolve without
        /// adding a using.
        /// </summary>
        private readonly Global.ISettingsDialogController _settingsController;
        private readonly IMilestoneDataProvider _data;
        private readonly IEmailProvider _email;

        /// <summary>
        /// There are seven dependencies, stored as given with no null checks. The settings dialog
        /// controller is itself a controller, so constructing this class requires that controller
        /// to be resolvable first.
        /// </summary>
        public LoginDialogController(ILoginManager login, IEncryptionProvider encryption, ILicenseProvider license, ILoginFormSettings settings, Global.ISettingsDialogController settingsController, IMilestoneDataProvider data, IEmailProvider email)
        {
            _login = login;
            _encryption = encryption;
            _license = license;
            _settings = settings;
            // This stores the settings dialog controller so the login screen can open settings
            // before a session exists.
            _settingsController = settingsController;
            _data = data;
            _email = email;
        }

        /// <summary>
        /// Handles Milestone login requests and platform session state.
        /// </summary>
        public ILoginManager Login => _login;

        /// <summary>
        /// Handles encryption and token generation for login requests.
        /// </summary>
        public IEncryptionProvider Encryption => _encryption;

        /// <summary>
        /// Handles licensing validation and other license mechanics.
        /// </summary>
        public ILicenseProvider License => _license;

        /// <summary>
        /// Properties that interface with target system XML configuration files that are shared between both systems.
        /// </summary>
        public ILoginFormSettings Settings => _settings;

        /// <summary>
        /// Provides methods for configuring and managing appearance and operation of Settings Dialog.
        /// </summary>
        public Global.ISettingsDialogController SettingsController => _settingsController;

        /// <summary>
        /// Platform provider for accessing configuration tree items.
        /// </summary>
        public IMilestoneDataProvider Data => _data;

        /// <summary>
        /// Handles all email communication to various parties.
        /// </summary>
        public IEmailProvider Email => _email;

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
