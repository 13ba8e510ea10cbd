using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using ManagementToolbox.Controllers.DeviceGroups;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.TaltaVoService;
using SimpleInjector;
using SiteStore;
using TaltaVo.Models;
using Xunit;

namespace ManagementToolbox.Tests.DeviceGroups
{
    /// <summary>
    /// The stand-in main site on a temporary copy of stubs/site.json, logged in as the login dialog
    /// does, with the stand-in management service hosted in this process, and the device group
    /// controller built from the program's own parts.
    /// </summary>
    public sealed class DeviceGroupsSite : IDisposable
    {
        private readonly ServiceHost _host;
        private readonly string _store;

        public DeviceGroupsSite()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "site.json"))) root = Path.GetDirectoryName(root);
            _store = Path.Combine(Path.GetTempPath(), $"dg12-site-{Guid.NewGuid():N}.json");
            File.Copy(Path.Combine(root, "stubs", "site.json"), _store);
            Environment.SetEnvironmentVariable(Store.PathVariable, _store);
            Store.FilePath = _store;

            // The management service stand-in, on a free loopback port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = $"net.tcp://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/ManagementService";
            listener.Stop();
            var service = Assembly.LoadFrom(Path.Combine(root, "stubs", "TaltaVoService", "bin", "Debug", "net48", "TaltaVoService.exe"));
            _host = new ServiceHost(Activator.CreateInstance(service.GetType("TaltaVoService.ManagementService")));
            _host.AddServiceEndpoint(service.GetType("ManagementToolbox.TaltaVoService.IManagementService"),
                new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, address);
            _host.Open();

            // Each interface gets the program's one implementation (AES for the cipher), as Program pairs them.
            var program = typeof(DeviceGroupController).Assembly;
            var container = new Container();
            container.ResolveUnregisteredType += (sender, e) =>
            {
                var type = e.UnregisteredServiceType;
                var implementation = type.Name == "IBlockCipher"
                    ? type.Assembly.GetType("Org.BouncyCastle.Crypto.Engines.AesEngine")
                    : program.GetTypes().SingleOrDefault(t => t.IsClass && !t.IsAbstract && type.IsInterface && type.IsAssignableFrom(t));
                if (implementation != null) e.Register(Lifestyle.Singleton.CreateRegistration(implementation, container));
            };
            Controller = container.GetInstance<IDeviceGroupController>();

            VideoOS.Platform.SDK.Environment.Initialize();
            var uri = new Uri("http://localhost");
            var credentials = VideoOS.Platform.Login.Util.BuildCredentialCache(uri, "admin", "password", "Basic");
            var site = VideoOS.Platform.SDK.Environment.LoadSiteItem(uri, credentials);
            var login = container.GetInstance<ILoginManager>();
            Assert.Null(login.SetLoginResult(site, credentials, "admin"));
            SiteId = site.FQID.ServerId.Id;
            Controller.Data.AddSite(SiteId, login.Sessions[SiteId], new ManagementServiceClient("NetTcpBinding_IManagementService", address));
            Controller.Data.GetHardwareModels(SiteId, new FilterRequest());
            Reload();
        }

        public IDeviceGroupController Controller { get; }

        public Guid SiteId { get; }

        /// <summary>Loads the site's groups again, as the screen does after a change.</summary>
        public void Reload() => Controller.GetDeviceGroups(SiteId, new FilterRequest());

        /// <summary>The loaded group of that name, or null.</summary>
        public DeviceGroupModel Group(string name) => Controller.Data.Sites[SiteId].Groups.FirstOrDefault(g => g.Name == name);

        /// <summary>Runs the window messages until the condition holds (30 s at most).</summary>
        public static void Pump(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "Timed out.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A private member of a screen, as its own handlers see it.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        public void Dispose()
        {
            _host.Abort();
            Environment.SetEnvironmentVariable(Store.PathVariable, null);
            File.Delete(_store);
        }
    }
}
