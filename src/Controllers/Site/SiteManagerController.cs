/*
 * Collects, in one object, data and data-source access, site configuration, licensing, connection,
 * email, encryption, a site dialog controller and a nested site item controller. The constructor
 * assigns all nine properties, each behind a private setter, so none changes after construction.
 * Data and DataSource appear both here and on the nested SiteItemController, filled from separate
 * constructor arguments, so the two may or may not point at the same objects.
 */
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Managers.Configuration;
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Controllers.Site
{
    public class SiteManagerController : ISiteManagerController
    {
        #region Properties

        public ManagementToolbox.Providers.Data.IMilestoneDataProvider Data
        {
            get; private set;
        }
        public ManagementToolbox.Managers.Milestone.IMilestoneDataSourceManager DataSource
        {
            get;
            private set;
        }
        public ManagementToolbox.Managers.Configuration.ISiteConfigurationManager SiteConfiguration
        {
            get; private set;
        }
        public ManagementToolbox.Providers.Security.ILicenseProvider License
        {
            get; private set;
        }
        public ManagementToolbox.Providers.Connection.IConnectionProvider Connection
        {
            get; private set;
        }
        public ISiteDialogController SiteDialog
        {
            get; private set;
        }
        public ManagementToolbox.Providers.Client.IEmailProvider Email
        {
            get; private set;
        }
        public ManagementToolbox.Providers.Security.IEncryptionProvider Encrypt
        {
            get; private set;
        }
        /// <summary>
        /// This nested controller carries its own Data, DataSource and ServiceManager.
        /// ServiceManager is reachable only through it, because this class has no property of that
        /// type.
        /// </summary>
        public ISiteItemController SiteItemController
        {
            get; private set;
        }

        #endregion

        /// <summary>
        /// The parameter order differs from the assignment order below, so a positional
        /// construction must follow this list. Every argument is stored as given, with no null
        /// checks.
        /// </summary>
        public SiteManagerController(
            ManagementToolbox.Providers.Data.IMilestoneDataProvider data,
            ManagementToolbox.Providers.Security.ILicenseProvider license,
            ManagementToolbox.Providers.Client.IEmailProvider email,
            ManagementToolbox.Managers.Milestone.IMilestoneDataSourceManager dataSource,
            ManagementToolbox.Managers.Configuration.ISiteConfigurationManager siteConfiguration,
            ManagementToolbox.Providers.Connection.IConnectionProvider connection,
            ManagementToolbox.Providers.Security.IEncryptionProvider encrypt,

            ISiteDialogController siteDialog,
            ManagementToolbox.Controllers.Site.ISiteItemController siteItemController)
        {
            this.Data = data;
            this.License = license;

            this.DataSource = dataSource;
            this.SiteConfiguration = siteConfiguration;
            this.Connection = connection;
            this.SiteDialog = siteDialog;
            this.Email = email;
            this.Encrypt = encrypt;
            this.SiteItemController = siteItemController;
        }
    }
}
