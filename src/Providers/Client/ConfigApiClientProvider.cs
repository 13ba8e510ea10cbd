using ManagementToolbox.Helpers;
using System;
using System.Net.Http;
using VideoOS.Platform;

namespace ManagementToolbox.Providers.Client
{
    /// <summary>The config api client provider.</summary>
    public class ConfigApiClientProvider : IConfigApiClientProvider, IBaseProvider
    {
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Initializes a new instance of the <see cref="ConfigApiClientProvider"/> class.</summary>
        public ConfigApiClientProvider()
        {
        }//eof ctor

        /// <summary>Gets the API client.</summary>
        /// <param name="masterSite">The master site.</param>
        /// <returns>ConfigApiClient.</returns>
        public ConfigApiClient GetApiClient(FQID masterSite)
        {
            try
            {
                // EnterpriseServer maps to the Online server type; every other server type is
                // treated as on-premise.
                ConfigApiClient apiClient = new ConfigApiClient()
                {
                    ServerAddress = masterSite.ServerId.ServerHostname,
                    Serverport = masterSite.ServerId.Serverport,
                    ServerType = masterSite.ServerId.ServerType == "EnterpriseServer" ? ConfigApiClient.ServerTypeEnum.Online : ConfigApiClient.ServerTypeEnum.OnPremise
                };
                // Connection is opened here, so callers receive a ready client or null.
                apiClient.EstablishConnection();
                return apiClient;
            }
            catch (Exception e)
            {
                // Any failure, including connecting, is logged and turns into a null return.
                Logger.Error(e);
                return null;
            }

        }//eof GetApiClient

        /// <summary>Resets this instance.</summary>
        public void Reset()
        {
        }//eof Reset()

    }//eof class ConfigApiClientProvider

}//eof namespace ManagementToolbox.Providers.Client
