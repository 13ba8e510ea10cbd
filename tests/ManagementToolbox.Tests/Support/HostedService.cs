extern alias service;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.TaltaVoService;

namespace ManagementToolbox.Tests.Support
{
    /// <summary>
    /// The stand-in management service, hosted in this process on a free loopback port (the program fixes
    /// port 443), and the program's service clients pointed at it, one per site. One host per site fixture:
    /// Mono's net.tcp listener drops a new connection that it takes for one it already serves.
    /// </summary>
    public class HostedService : IServiceClientProvider
    {
        private readonly Dictionary<Guid, ManagementServiceClient> _clients = new Dictionary<Guid, ManagementServiceClient>();
        private readonly ServiceHost _host = new ServiceHost(new service::TaltaVoService.ManagementService());

        public HostedService()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Address = $"net.tcp://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/ManagementService";
            listener.Stop();
            _host.AddServiceEndpoint(typeof(service::ManagementToolbox.TaltaVoService.IManagementService),
                new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, Address);
            _host.Open();
        }

        /// <summary>The hosted service's address.</summary>
        public string Address { get; }

        public ManagementServiceClient Instance(Guid siteId, string bindingName, string serviceUrl)
        {
            lock (_clients)
            {
                if (!_clients.ContainsKey(siteId))
                    _clients[siteId] = new ManagementServiceClient("NetTcpBinding_IManagementService", Address);
                return _clients[siteId];
            }
        }

        public void Reset()
        {
        }

        /// <summary>Ends the clients' sessions and the host.</summary>
        public void Close()
        {
            lock (_clients)
            {
                foreach (var client in _clients.Values) client.Abort();
                _clients.Clear();
            }
            _host.Abort();
        }
    }
}
