// Stand-in for the maker's management service: a console program hosting IManagementService over net.tcp
// (security None) on port 443 of each stored site's host, at the path the toolbox is configured with.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using ManagementToolbox.TaltaVoService;
using SiteStore;

namespace TaltaVoService
{
    internal static class Program
    {
        /// <summary>The path of the toolbox's configuration (appSetting CloudLicenseServicePath).</summary>
        private const string ServicePath = "ManagementService";

        private static void Main()
        {
            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            var hosts = new List<ServiceHost>();
            foreach (string siteHost in Store.Read(data => data.Sites.Select(s => s.Host).Distinct().ToList()))
            {
                // Listens on the host's loopback address only (under Mono a name such as localhost would listen everywhere).
                IPAddress address = IPAddress.TryParse(siteHost, out IPAddress parsed) ? parsed
                    : Dns.GetHostAddresses(siteHost).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                if (address == null || !IPAddress.IsLoopback(address))
                {
                    Console.WriteLine("Not serving " + siteHost + ": not a loopback address of this machine.");
                    continue;
                }

                // One host per address: Mono opens one listener per host. The toolbox joins the site address and
                // the path with "/", so both forms are served.
                var host = new ServiceHost(new ManagementService());
                foreach (string path in new[] { "/" + ServicePath, "//" + ServicePath })
                {
                    host.AddServiceEndpoint(typeof(IManagementService), binding, $"net.tcp://{siteHost}:443{path}", new Uri($"net.tcp://{address}:443{path}"));
                    Console.WriteLine($"Listening on net.tcp://{siteHost}:443{path}");
                }
                host.Open();
                hosts.Add(host);
            }
            Console.WriteLine("Site content: " + Store.FilePath + ". Stop with Ctrl+C.");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            hosts.ForEach(h => h.Close());
        }
    }
}
