/*
 * Supplies a settings dialog with the data provider plus the license, email, settings and
 * encryption services, all received together through the constructor and exposed read-only.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Controllers.Global
{
    public class SettingsDialogController : ISettingsDialogController
    {
        public SettingsDialogController(IMilestoneDataProvider data, ILicenseProvider license, IEmailProvider email,
                                        IPrivoRio settings, IEncryptionProvider encryption)
        {
            Data = data;
            License = license;
            Email = email;
            Settings = settings;
            Encryption = encryption;
        }

        public IMilestoneDataProvider Data { get; }

        /// <summary>
        /// Nodes, Cache, Hardware, Recorder and Passwords are not constructor parameters and, being
        /// get-only, always read null. Add a constructor argument before relying on any of them.
        /// </summary>
        public ITreeNodeProvider Nodes { get; }

        public ICacheManager Cache { get; }

        public IHardwareManager Hardware { get; }

        public IRecorderManager Recorder { get; }

        public IPasswordManager Passwords { get; }

        /// <summary>
        /// License and Email are the same provider types that SiteDialogController receives.
        /// </summary>
        public ILicenseProvider License { get; }

        public IEmailProvider Email { get; }

        public IPrivoRio Settings { get; }

        public IEncryptionProvider Encryption { get; }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
