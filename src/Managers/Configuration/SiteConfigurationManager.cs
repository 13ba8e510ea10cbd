/*
 * Loads a managed site's configuration and SMTP settings from the site's API into the in-memory
 * site model, and writes them back on save. Both public paths first log in through the connection
 * provider to get a token. They then build an HTTP client for the site's API address and block on
 * the async client calls with .Result. UpdateLicense runs after a load whose configuration fails
 * the license check, and after every save. It compares the decrypted license fields with the local
 * license, stamps fresh encrypted values if they differ, saves the configuration and starts the
 * App and Email services. The public methods log failures and swallow them; the private helpers
 * rethrow to them.
 */
using TaltaVo.API.Client;
using log4net;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Properties;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using System;
using System.Net.Http;
using ManagementToolbox.Managers.Service;

namespace ManagementToolbox.Managers.Configuration
{
    public class SiteConfigurationManager : ISiteConfigurationManager, IBaseManager
    {
        /// <summary>
        /// Holds the sites and their managed sites; LoadConfiguration writes the fetched settings
        /// into the model it finds here.
        /// </summary>
        private readonly IMilestoneDataProvider _data;
        private readonly IConnectionProvider _connection;
        private readonly ILicenseProvider _license;
        private readonly IEncryptionProvider _encryption;
        private readonly IServiceManager _service;
        protected readonly ILog Logger = LogManager.GetLogger(typeof(SiteConfigurationManager));

        public SiteConfigurationManager (IMilestoneDataProvider data, IConnectionProvider connection, ILicenseProvider license, IEncryptionProvider encryption, IServiceManager service)
        {
            _data = data;
            _connection = connection;
            _license = license;
            _encryption = encryption;
            _service = service;
        }

        /// <summary>
        /// Returns nothing, so success or failure shows only in the log. The managed site is looked
        /// up under siteId by the data source's own SiteId, so both ids must match an existing
        /// model.
        /// </summary>
        public void LoadConfiguration(Guid siteId, MilestoneDataSourceResource dataSource)
        {
            try
            {
                Logger.Info(string.Format(Resources.Logger._000559_Load_Variables_For_Site_Configuration_0_, dataSource.ServerAddress));
                ConnectionRequest connectionRequest = _connection.GetConnectionRequest(dataSource);
                ConnectionDetails connectionDetails = _connection.LoginMilestoneSdk(connectionRequest);
                // A null ConnectionDetails and an empty token both end the load here, before the
                // site's API is contacted.
                string token = connectionDetails?.MilestoneToken;
                if (string.IsNullOrEmpty(token))
                {
                    Logger.Error(string.Format(Resources.Logger._000562_Error_Could_Not_Login_To_Site_0, dataSource.ServerAddress));
                    return;
                }
                // TryGetValue leaves managedSite null when the key is missing, and the next check
                // handles that, so the discarded bool is not needed.
                _ = _data.Sites[siteId].ManagedSites.TryGetValue(dataSource.SiteId, out ManagedSiteModel managedSite);
                if (managedSite == null)
                {
                    Logger.Error(string.Format(Resources.Logger._000564_Site_Does_Not_Exist_0_, dataSource.ServerAddress));
                    return;
                }
                Uri uri = _connection.GetApiConnectionUri(dataSource.ServerAddress.AbsoluteUri);
                HttpClient httpClient = _connection.GetHttpClientInstance(uri);
                // .Result blocks until the call completes, and a failing request surfaces as an
                // AggregateException, which the first catch below handles.
                TaltaVo.API.Client.SiteConfiguration siteConfiguration = new ConfigurationClient(httpClient).GetAsync(dataSource.SiteId, token).Result;
                SmtpConfiguration smtpConfiguration = new SmtpConfigurationClient(httpClient).GetAsync(dataSource.SiteId, token).Result;
                // Both settings are assigned only after both requests have returned, so a failed
                // request leaves the model's previous values in place.
                managedSite.SiteConfiguration = siteConfiguration;
                managedSite.SmtpConfiguration = smtpConfiguration;
                // The license is pushed back only when the fetched configuration fails the check,
                // for example a matching type with a different expiration. A passing configuration
                // is not saved, and no services are started here.
                if (!IsPasswordLicensedAndEnabled(siteConfiguration))
                    UpdateLicense(siteId, token, managedSite);
                Logger.Info(string.Format(Resources.Logger._000562_Info_Successfully_Loaded_Site_Configuration_VariablesFor_Site_0, dataSource.ServerAddress));
            }
            catch (AggregateException er)
            {
                // The inner exception carries the request failure itself; only the debug log
                // receives it.
                Logger.Debug(er.InnerException);
                Logger.Error(string.Format(Resources.Logger._000564_Error_Failed_to_Login_To_Site_0, dataSource.ServerAddress));
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format(Resources.Logger._000565_Failed_To_Load_Configuration_For_Site_1__2, dataSource.ServerAddress, ex.Message));
            }
        }

        /// <summary>
        /// Returns an empty string on success or a user-facing message on failure, so callers test
        /// for emptiness rather than catching exceptions.
        /// </summary>
        public string Save(Guid siteId, ManagedSiteModel managedSite, ConnectionRequest connectionRequest)
        {
            string errorMessage = string.Empty;
            try
            {
                Logger.Info(string.Format(Resources.Logger._000566_Saving_Site_Configuration_For_0_, managedSite.DataSource.ServerAddress));
                ConnectionDetails connectionDetails = _connection.LoginMilestoneSdk(connectionRequest);
                // Only a null result counts as a failed login here, whereas LoadConfiguration also
                // rejects an empty token.
                if (connectionDetails == null)
                {
                    errorMessage = string.Format(Resources.ManagementToolbox._000003_Failed_To_Login_To_Site_0, managedSite.DataSource.ServerAddress);
                    Logger.Error(errorMessage);
                    return errorMessage;
                }
                // The SMTP settings are saved first; if that throws, UpdateLicense is skipped and
                // neither the configuration nor the services are touched.
                Save(siteId, connectionDetails.MilestoneToken, managedSite);
                // Unlike loading, this always saves the site configuration and starts the
                // services, stamping license fields only when the check fails.
                UpdateLicense(siteId, connectionDetails.MilestoneToken, managedSite);
                managedSite.SiteConfiguration = managedSite.SiteConfiguration;
                managedSite.SmtpConfiguration = managedSite.SmtpConfiguration;
                Logger.Info(string.Format(Resources.Logger._000570_Successfully_Saved_Site_Configuration_To_0_, managedSite.DataSource.ServerAddress));
            }
            catch (AggregateException er)
            {
                Logger.Debug(er.InnerException);
                errorMessage = string.Format(Resources.ManagementToolbox._000014_Failed_To_Save_Site_Configuration_To_0_, managedSite.DataSource.ServerAddress);
                Logger.Error(errorMessage);
            }
            catch (Exception ex)
            {
                errorMessage = string.Format(Resources.ManagementToolbox._000014_Failed_To_Save_Site_Configuration_To_0_, managedSite.DataSource.ServerAddress);
                // The log line combines the user message, the site id and the exception text; the
                // returned message leaves out the last two.
                Logger.Error(string.Format(Resources.Logger._000524_Could_Not_Save_Site_Configuration_To_0_1_2, errorMessage, siteId, ex.Message));
            }
            return errorMessage;
        }

        /// <summary>
        /// Both public methods call this and log whatever it rethrows. It changes
        /// managedSite.SiteConfiguration in place before saving it, so the model keeps the stamped
        /// license values even if the save then fails.
        /// </summary>
        private void UpdateLicense(Guid siteId, string token, ManagedSiteModel managedSite)
        {
            try
            {
                if (!IsPasswordLicensedAndEnabled(managedSite.SiteConfiguration))
                {
                    managedSite.SiteConfiguration.EncryptedLicenseExpiration = _license.EncryptedLicenseExpiration;
                    managedSite.SiteConfiguration.EncryptedLicenseType = _license.EncryptedLicenseType;
                }
                Uri uri = _connection.GetApiConnectionUri(managedSite.DataSource.ServerAddress.AbsoluteUri);
                _ = new ConfigurationClient(_connection.GetHttpClientInstance(uri)).SaveAsync(managedSite.DataSource.SiteId, token, managedSite.SiteConfiguration).Result;
                // The Start results are discarded. Both services are started only after the
                // configuration save has completed, App before Email.
                _ = _service.Start(managedSite, ServiceTypeId.App);
                _ = _service.Start(managedSite, ServiceTypeId.Email);
            }
            catch (AggregateException er)
            {
                throw er;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overload of the public Save, chosen by its string token parameter. It sends only the
        /// SMTP settings; UpdateLicense saves the site configuration.
        /// </summary>
        private void Save(Guid siteId, string token, ManagedSiteModel managedSite)
        {
            try
            {
                Uri uri = _connection.GetApiConnectionUri(managedSite.DataSource.ServerAddress.AbsoluteUri);
                _ = new SmtpConfigurationClient(_connection.GetHttpClientInstance(uri)).UpdateConfigurationAsync(managedSite.DataSource.SiteId, token, managedSite.SmtpConfiguration).Result;
            }
            catch (AggregateException er)
            {
                throw er;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Verifies that the license has not changed and is still valid
        /// </summary>
        private bool IsPasswordLicensedAndEnabled(TaltaVo.API.Client.SiteConfiguration siteConfiguration)
        {
            // A null encrypted field stays null instead of being decrypted, and the check below
            // treats a null type and a null expiration differently.
            string passwordLicenseExpiration = siteConfiguration.EncryptedLicenseExpiration == null ? null : _encryption.Decrypt(siteConfiguration.EncryptedLicenseExpiration);
            string passwordLicenseType = siteConfiguration.EncryptedLicenseType == null ? null : _encryption.Decrypt(siteConfiguration.EncryptedLicenseType);
            // A null or mismatched type fails. With a matching type, a null expiration passes and
            // a non-null one must equal the local expiration. So type "A" with no expiration is
            // valid, but type "A" with a different expiration is not.
            if (passwordLicenseType == null ||
                !passwordLicenseType.Equals(_license.LicenseProductType) ||
                passwordLicenseExpiration != null && 
                !passwordLicenseExpiration.Equals(_license.LicenseExpiration))
                return false;
            return true;
        }

        /// <summary>
        /// The manager holds only its injected dependencies and no per-site state, so there is
        /// nothing to clear.
        /// </summary>
        public void Reset()
        {
        }
    }
}
