/*
 * Contract for the site dialog controller. It gathers IPrivoRio settings, login form settings and
 * the login manager, and email, license and encryption providers. It also has the data-source and
 * site configuration managers and the connection and data providers. ISiteManagerController
 * exposes this type as SiteDialog, and several members share types with that controller.
 */
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Managers.Configuration;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Controllers.Site
{
    public interface ISiteDialogController : IBaseDialogController
    {
        IPrivoRio Settings { get; }
        ILoginFormSettings LoginSettings { get; }
        ILoginManager Login { get; }
        IEmailProvider Email { get; }
        ILicenseProvider License { get; }
        IEncryptionProvider Encryption { get; }
        IMilestoneDataSourceManager MilestoneDataSource { get; }
        ISiteConfigurationManager SiteConfiguration { get; }
        IConnectionProvider Connection { get; }
        IMilestoneDataProvider Data { get; }
    }

}
