/*
 * Gathers the ten services a site dialog draws on: the login manager and login form settings, the
 * email, license and encryption providers, the data source and site configuration managers, the
 * connection and data providers, and settings. All ten are passed once to the constructor and kept
 * in get-only properties, so the controller holds no state of its own and Reset has nothing to
 * clear.
 */
using ManagementToolbox.Managers.Configuration;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Controllers.Site
{
    public class SiteDialogController : ISiteDialogController
    {
        /// <summary>
        /// Assignment order follows parameter order, and each parameter goes into the property of
        /// the same type. ILoginManager and ILoginFormSettings are distinct types, so swapping
        /// Login and LoginSettings fails to compile instead of silently misrouting.
        /// </summary>
        public SiteDialogController(
            ILoginManager login, ILoginFormSettings loginSettings, IEmailProvider email, ILicenseProvider license,
            IEncryptionProvider encryption, IMilestoneDataSourceManager milestoneDataSource,
            ISiteConfigurationManager siteConfiguration, IConnectionProvider connection, IMilestoneDataProvider data,
            IPrivoRio settings)
        {
            Login = login;
            LoginSettings = loginSettings;
            Email = email;
            License = license;
            Encryption = encryption;
            MilestoneDataSource = milestoneDataSource;
            SiteConfiguration = siteConfiguration;
            Connection = connection;
            Data = data;
            Settings = settings;
        }

        public IPrivoRio Settings { get; }

        public ILoginFormSettings LoginSettings { get; }

        public ILoginManager Login { get; }

        public IEmailProvider Email { get; }

        public ILicenseProvider License { get; }

        public IEncryptionProvider Encryption { get; }

        public IMilestoneDataSourceManager MilestoneDataSource { get; }

        public ISiteConfigurationManager SiteConfiguration { get; }

        public IConnectionProvider Connection { get; }

        public IMilestoneDataProvider Data { get; }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
