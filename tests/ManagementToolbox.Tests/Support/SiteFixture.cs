using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models.Login;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using SimpleInjector;
using SiteStore;
using TaltaVo.API.Client;
using TaltaVo.Models;
using Xunit;

namespace ManagementToolbox.Tests.Support
{
    /// <summary>
    /// The stand-in main site on a temporary copy of stubs/site.json, with the program's objects joined
    /// as Program joins them (a licence double, default settings and the hosted management service in
    /// place of the machine's), logged in as admin through the login dialog's calls and added as a site
    /// tab adds it.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public static readonly Guid MainSiteId = new Guid("e6a95c4e-66ab-5c36-a0ee-c442c2c88d19");
        public static readonly Guid BranchSiteId = new Guid("68066ffb-4fe7-54f4-a047-e9d133afe937");
        public static readonly Uri MainAddress = new Uri("http://localhost/");
        public static readonly Uri BranchAddress = new Uri("http://127.0.0.2/");

        private static readonly Type[] ProgramTypes = typeof(LoginManager).Assembly.GetTypes();
        private readonly string _store = Path.Combine(Path.GetTempPath(), $"mt-site-{Guid.NewGuid():N}.json");

        /// <param name="register">Registrations that replace the program's (before any is resolved).</param>
        public SiteFixture(Action<Container> register = null)
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "site.json"))) dir = Path.GetDirectoryName(dir);
            File.Copy(Path.Combine(dir, "stubs", "site.json"), _store);
            Environment.SetEnvironmentVariable(Store.PathVariable, _store);
            Store.FilePath = _store;

            // Each interface gets the program's one implementation (AES for the cipher), as Program pairs them.
            Container.Options.AllowOverridingRegistrations = true;
            Container.Register<ILicenseProvider>(() => new TestLicense(Encryption, 100), Lifestyle.Singleton);
            Container.Register<IPrivoRio, TestSettings>(Lifestyle.Singleton);
            Container.Register<IServiceClientProvider, HostedService>(Lifestyle.Singleton);
            register?.Invoke(Container);
            Container.ResolveUnregisteredType += (sender, e) =>
            {
                var type = e.UnregisteredServiceType;
                var implementation = type.Name == "IBlockCipher"
                    ? type.Assembly.GetType("Org.BouncyCastle.Crypto.Engines.AesEngine")
                    : ProgramTypes.SingleOrDefault(t => t.IsClass && !t.IsAbstract && type.IsInterface && type.IsAssignableFrom(t));
                if (implementation != null) e.Register(Lifestyle.Singleton.CreateRegistration(implementation, Container));
            };

            // The login dialog's calls; the login's own service client is the hosted one too.
            VideoOS.Platform.SDK.Environment.Initialize();
            var credentials = VideoOS.Platform.Login.Util.BuildCredentialCache(MainAddress, "admin", "password", "Basic");
            var site = VideoOS.Platform.SDK.Environment.LoadSiteItem(MainAddress, credentials);
            var login = Get<ILoginManager>();
            typeof(LoginManager).GetField("_serviceClientProvider", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(login, Get<IServiceClientProvider>());
            Assert.Null(login.SetLoginResult(site, credentials, "admin"));
            SiteId = site.FQID.ServerId.Id;
            Login = login.Sessions[SiteId];

            // What a new site tab does first.
            Data.AddSite(SiteId, Login, Get<IServiceClientProvider>().Instance(SiteId, Login.ServiceBindingName, Login.BoringServiceUrl));
        }

        public Container Container { get; } = new Container();
        public Guid SiteId { get; }

        /// <summary>The session the login left, as the main window hands it to the site's tab.</summary>
        public UserLoginModel Login { get; }

        public IMilestoneDataProvider Data => Get<IMilestoneDataProvider>();
        public SiteModel Site => Data.Sites[SiteId];
        public IEncryptionProvider Encryption => Get<IEncryptionProvider>();
        public IConnectionProvider Connection => Get<IConnectionProvider>();

        /// <summary>Loads the site's servers and devices from its management service, as the site's tab does.</summary>
        public void LoadDevices() => Data.GetHardwareModels(SiteId, new FilterRequest());

        /// <summary>The program's object for that interface.</summary>
        public T Get<T>() where T : class => Container.GetInstance<T>();

        /// <summary>A site's data source as the site wizard makes it (admin, password, basic user).</summary>
        public MilestoneDataSourceResource DataSource(Guid siteId, string name, Uri address) => new MilestoneDataSourceResource
        {
            SiteId = siteId, Name = name, ServerAddress = address, Username = "admin", EncryptedPassword = Encryption.Encrypt("password"), IsBasicUser = true
        };

        public virtual void Dispose()
        {
            // Screens left polling by a test stop once their site is gone.
            Data.Sites.Clear();
            (Get<IServiceClientProvider>() as HostedService)?.Close();
            VideoOS.Platform.SDK.Environment.RemoveAllServers();
            Environment.SetEnvironmentVariable(Store.PathVariable, null);
            File.Delete(_store);
        }
    }
}
