/*
 * Contract for the site manager controller; it extends no base interface. Besides data,
 * data-source, site configuration, license, connection, email and encryption members, it nests the
 * site dialog and site item controllers. Their Data and data-source members have the same types as
 * its own.
 */
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Managers.Configuration;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Providers.Connection;

namespace ManagementToolbox.Controllers.Site
{
    public interface ISiteManagerController
    {
        IMilestoneDataProvider Data { get; }
        IMilestoneDataSourceManager DataSource { get; }
        ISiteConfigurationManager SiteConfiguration { get; }
        ILicenseProvider License { get; }
        IConnectionProvider Connection { get; }
        ISiteDialogController SiteDialog { get; }
        IEmailProvider Email { get; }
        IEncryptionProvider Encrypt { get; }
        ISiteItemController SiteItemController { get; }
    }
}
