using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Windows.Forms;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.TaltaVoService;
using SimpleInjector;
using SiteStore;
using Xunit;

namespace ManagementToolbox.Tests.Hardware
{
    /// <summary>
    /// The main site of a temporary copy of stubs/site.json, logged in as the login dialog does,
    /// with the stand-in management service hosted in this process and the hardware controller
    /// built from the program's own parts (a licence double of 100 channels).
    /// </summary>
    public sealed class ListingSite : IDisposable
    {
        private readonly ServiceHost _host;
        private readonly string _store;

        public ListingSite()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "site.json"))) root = Path.GetDirectoryName(root);
            _store = Path.Combine(Path.GetTempPath(), $"hw13a-site-{Guid.NewGuid():N}.json");
            File.Copy(Path.Combine(root, "stubs", "site.json"), _store);
            Environment.SetEnvironmentVariable(Store.PathVariable, _store);
            Store.FilePath = _store;

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = $"net.tcp://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/ManagementService";
            listener.Stop();
            var service = Assembly.LoadFrom(Path.Combine(root, "stubs", "TaltaVoService", "bin", "Debug", "net48", "TaltaVoService.exe"));
            _host = new ServiceHost(Activator.CreateInstance(service.GetType("TaltaVoService.ManagementService")));
            _host.AddServiceEndpoint(service.GetType("ManagementToolbox.TaltaVoService.IManagementService"),
                new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, address);
            _host.Open();

            // Each interface gets the program's one implementation, as Program pairs them.
            var program = typeof(HardwareController).Assembly;
            var container = new Container();
            container.RegisterInstance((ILicenseProvider)new LicenseDouble().GetTransparentProxy());
            container.ResolveUnregisteredType += (sender, e) =>
            {
                var type = e.UnregisteredServiceType;
                var implementation = type.Name == "IBlockCipher"
                    ? type.Assembly.GetType("Org.BouncyCastle.Crypto.Engines.AesEngine")
                    : program.GetTypes().SingleOrDefault(t => t.IsClass && !t.IsAbstract && type.IsInterface && type.IsAssignableFrom(t));
                if (implementation != null) e.Register(Lifestyle.Singleton.CreateRegistration(implementation, container));
            };
            Controller = container.GetInstance<IHardwareController>();
            Controller.Settings.Initialize();

            VideoOS.Platform.SDK.Environment.Initialize();
            var uri = new Uri("http://localhost");
            var credentials = VideoOS.Platform.Login.Util.BuildCredentialCache(uri, "admin", "password", "Basic");
            var site = VideoOS.Platform.SDK.Environment.LoadSiteItem(uri, credentials);
            var login = container.GetInstance<ILoginManager>();
            Assert.Null(login.SetLoginResult(site, credentials, "admin"));
            SiteId = site.FQID.ServerId.Id;
            container.GetInstance<ITorneTroClientProvider>().InitializeSite(SiteId, new Uri("http://localhost/api/v1"));
            Controller.Data.AddSite(SiteId, login.Sessions[SiteId], new ManagementServiceClient("NetTcpBinding_IManagementService", address));
        }

        public IHardwareController Controller { get; }

        public Guid SiteId { get; }

        /// <summary>The listing on a shown window, loaded as the toolbox's sidebar loads it.</summary>
        public HardwareListing OpenListing()
        {
            var listing = new HardwareListing { Dock = DockStyle.Fill };
            var window = new Form { Width = 1300, Height = 800 };
            window.Controls.Add(listing);
            window.Show();
            var loaded = false;
            listing.TaskWorker.TaskComplete += (s, e) => loaded = true;
            Call(listing, "LoadHardware", SiteId, Controller);
            Pump(() => loaded);
            return listing;
        }

        /// <summary>The stored hardware of that name.</summary>
        public SiteStore.Hardware Stored(string name) => Store.Read(d => d.SiteById(SiteId).AllHardware.Single(h => h.Name == name));

        /// <summary>Runs the window messages until the condition holds (30 s at most).</summary>
        public static void Pump(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "Timed out.");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Once a window of that type opens (a modal one too), does the action on it.</summary>
        public static void WhenOpen(string formType, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible);
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>A private member of a screen, as its own code sees it.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Calls a private handler of a screen.</summary>
        public static void Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

        public void Dispose()
        {
            _host.Abort();
            File.Delete(_store);
        }

        /// <summary>Test double of the licence: 100 channels, empty texts, every other value its default.</summary>
        private sealed class LicenseDouble : RealProxy
        {
            public LicenseDouble() : base(typeof(ILicenseProvider))
            {
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                object value = call.MethodName == "get_ChannelCount" ? 100
                    : type == typeof(string) ? string.Empty
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
