/*
 * Hands out one ManagementServiceClient per site, creating it on first request and caching it in a
 * dictionary keyed by site id. The service URL keeps its host and path, but its scheme and port
 * are replaced to form a net.tcp endpoint for the named binding.
 */
using System;
using ManagementToolbox.TaltaVoService;
using System.Collections.Generic;
using ManagementToolbox.Providers.Data;
using Telerik.WinControls.ChartView;
using System.ServiceModel;
using ManagementToolbox.Components;
using ManagementToolbox.Helpers;
using System.ServiceModel.Configuration;

using VideoOS.Platform.UI;
using ManagementToolbox.Constants;
using TaltaVo.Models.Enum;

using TaltaVo.Models;

using log4net;

namespace ManagementToolbox.Providers.Client
{
    public class ServiceClientProvider : IServiceClientProvider
    {
        
        protected readonly ILog Logger = LogManager.GetLogger(typeof(ServiceClientProvider));

        public ServiceClientProvider()
        {
            _clients = new Dictionary<Guid, ManagementServiceClient>();
        }

        /// <summary>
        /// Shared by all callers and guarded by locking on itself in Register.
        /// </summary>
        private Dictionary<Guid, ManagementServiceClient> _clients;

        public ManagementServiceClient Instance(Guid siteId, string bindingName, string serviceUrl)
        {
            return Register(siteId, bindingName, serviceUrl);
        }

        #region Private Methods
        
        private ManagementServiceClient Register(Guid siteId, string bindingName, string serviceUrl)
        {
            lock (_clients)
            {
                // A cached client is returned even when bindingName or serviceUrl differ from the
                // first call for this site.
                if (_clients.ContainsKey(siteId))
                {
                    return _clients[siteId];
                }
                
                var instanceUri = new Uri(serviceUrl);
                var uri = new UriBuilder("net.tcp", 
                                         instanceUri.Host, 
                                         443, 
                                         $"{instanceUri.AbsolutePath}");
                
                var clientInstance = new ManagementServiceClient(bindingName, uri.Uri.ToString());

                _clients.Add(siteId, clientInstance);
                
                return clientInstance;
            }
        }

        #endregion

        #region IBaseProvider

        /// <summary>
        /// Does nothing, so cached clients stay in the dictionary.
        /// </summary>
        public void Reset()
        {
           
        }

        #endregion
    }

}
