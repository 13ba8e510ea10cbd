/*
 * Starts the Windows Forms application: it configures log4net and visual styles, initializes the
 * VideoOS platform SDK environments, loads configuration and installs global exception handlers.
 * It then builds a SimpleInjector container in which every registered service, manager, controller
 * and the main ConnectorApp form is a singleton, checks for a usable license, runs two
 * initializers and starts the message loop on the ConnectorApp form. State is shared through
 * static fields: the container created by RegisterDependencies, the running form that the error
 * handlers use, and a flag that CancelStartup sets to stop startup before the loop begins.
 */
using ManagementToolbox.Controllers.Application;
using ManagementToolbox.Controllers.Dashboard;
using ManagementToolbox.Controllers.DeviceGroups;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Controllers.Health;
using ManagementToolbox.Controllers.PasswordManagement;
using ManagementToolbox.Controllers.Report;
using ManagementToolbox.Controllers.Scheduling.Reports;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers;
using ManagementToolbox.Managers.Audit;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Configuration;
using ManagementToolbox.Managers.Connector;
using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Managers.Device;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Managers.Edge;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Import;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Rename;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Managers.Scheduling;
using ManagementToolbox.Managers.Service;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Properties;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Monitoring;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Providers.Utils;
using ManagementToolbox.Views;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using SimpleInjector;
using System;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using ConnectorApp = ManagementToolbox.ConnectorApp;

namespace ManagementToolbox
{
    /// <summary>
    /// Static entry point and process-wide hooks; other code can call Restart, Exit and
    /// CancelStartup to act on the whole application.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Set only by RegisterDependencies, so Main must call that before resolving anything from
        /// it.
        /// </summary>
        private static Container container;
        /// <summary>
        /// Holds the main form once Main resolves it; stays null if startup fails or is cancelled
        /// before Application.Run.
        /// </summary>
        private static ConnectorApp connectorApp;
        /// <summary>
        /// Read once in Main, right after the license check, so a call to CancelStartup after that
        /// point does not stop this startup.
        /// </summary>
        private static bool startupCancelled;
        /// <summary>
        /// A named logger used by Main and the exception handlers; it is separate from the root
        /// logger ("") that the container hands to resolved classes.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("BoringLogger");
        [System.STAThread]
        private static void Main()
        {
            // Reads log4net settings from the application configuration before anything else, so
            // the fatal logging in the handlers and the catch below has appenders to write to.
            ICollection configuredAppenders = XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The four SDK environments are initialized before any login, and the option on the
            // next line must be set before a login for it to take effect there.
            VideoOS.Platform.SDK.Environment.Initialize();
            VideoOS.Platform.SDK.UI.Environment.Initialize();
            VideoOS.Platform.SDK.Media.Environment.Initialize();
            VideoOS.Platform.SDK.Export.Environment.Initialize();
            VideoOS.Platform.EnvironmentManager.Instance.EnvironmentOptions["IgnoreServerVersionCheckOnLogin"] = "true";
            ConfigureCertificateValidation();
            // Configuration is loaded before the container is built, so the constructors of the
            // singletons resolved later can read it.
            ConfigurationProvider.LoadConfiguration();

            // The global handlers are installed only when the app domain's name does not end with
            // "VSTAHost.exe"; in that host, exceptions are left to the host's own handling.
            if (!AppDomain.CurrentDomain.FriendlyName.EndsWith("VSTAHost.exe"))
            {
                Application.ThreadException += OnThreadException;
                // CatchException routes UI-thread exceptions to OnThreadException instead of
                // ending the process; exceptions from other threads still reach
                // OnUnhandledException.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            }

            // Any exception from registration, verification, license loading, the initializers or
            // the message loop ends up in the catch below, where it is logged as fatal and Main
            // returns.
            try
            {
                RegisterDependencies();

                ILicenseProvider licenseProvider = container.GetInstance<ILicenseProvider>();

                // The paid license is tried first, and the trial license only if no paid license
                // loads; a null from both leaves license null.
                LogicNP.CryptoLicensing.CryptoLicense license = licenseProvider.LoadLicense(LicenseType.Paid) ?? licenseProvider.LoadLicense(LicenseType.Trial);

                // The license dialog is shown when there is no license, the trial has expired, or
                // the license has an expiry date in the past. DateTime.MaxValue means the license
                // never expires, so it skips the date test: a license expiring yesterday opens the
                // dialog, while one with MaxValue never fails on the date.
                if (license == null || licenseProvider.IsTrialExpired || license.DateExpires != DateTime.MaxValue && license.DateExpires < DateTime.Now.ToLocalTime())
                {
                    // The dialog is shown modally; anything other than OK on close exits the
                    // application and marks startup as cancelled.
                    LicenseForm licenseForm = new LicenseForm(licenseProvider, true);
                    DialogResult licenseResult = licenseForm.ShowDialog();
                    if (licenseForm.DialogResult != DialogResult.OK)
                    {
                        // Application.Exit runs before the message loop starts, so the
                        // startupCancelled flag is what actually stops the Run call below.
                        Application.Exit();
                        CancelStartup();
                    }
                }

                if (startupCancelled) return;

                // These two initializers run after a license has been accepted and before the main
                // form starts its message loop.
                container.GetInstance<IPrivoRio>().Initialize();
                container.GetInstance<IDriverConfiguration>().Initialize();

                // connectorApp is set before Run starts so that OnThreadException and
                // ShowErrorDialog can reach the running form.
                Application.Run(connectorApp = container.GetInstance<ConnectorApp>());
            }
            catch (Exception exception)
            {
                Logger.Fatal(exception);
            }
        }

        /// <summary>
        /// Registers every dependency as a singleton, grouped as providers, managers, controllers
        /// and the main form, so each interface resolves to a single shared instance for the whole
        /// run.
        /// </summary>
        private static void RegisterDependencies()
        {
            container = new Container();

            // Logger
            container.RegisterSingleton(LogManager.GetLogger(""));

            // Providers
            container.Register<ILicenseProvider, LicenseProvider>(Lifestyle.Singleton);
            container.Register<IEmailProvider, EmailProvider>(Lifestyle.Singleton);
            container.Register<IConfigApiClientProvider, ConfigApiClientProvider>(Lifestyle.Singleton);
            container.Register<ITokenProvider, TokenProvider>(Lifestyle.Singleton);
            container.Register<IServiceClientProvider, ServiceClientProvider>(Lifestyle.Singleton);
            container.Register<ITreeNodeProvider, TreeNodeProvider>(Lifestyle.Singleton);
            container.Register<IMilestoneDataProvider, MilestoneDataProvider>(Lifestyle.Singleton);
            container.Register<IEncryptionProvider, EncryptionProvider>(Lifestyle.Singleton);
            container.Register<ILogger, TraceLogger>(Lifestyle.Singleton);
            // The cipher from the crypto library is registered as its shared interface, so any
            // class that asks for it receives this single engine instance.
            container.Register<IBlockCipher, AesEngine>(Lifestyle.Singleton);
            container.Register<IAddressScanProvider, AddressScanProvider>(Lifestyle.Singleton);
            container.Register<IDigestAuthHeaderProvider, DigestAuthHeaderProvider>(Lifestyle.Singleton);
            container.Register<ITorneTroClientProvider, TorneTroClientProvider>(Lifestyle.Singleton);
            container.Register<IConnectionProvider, ConnectionProvider>(Lifestyle.Singleton);
            container.Register<IMonitoringServiceProvider, MonitoringServiceProvider>(Lifestyle.Singleton);
            container.Register<IEncryptionEngine, EncryptionEngine>(Lifestyle.Singleton);

            // Managers
            container.Register<ILoginManager, LoginManager>(Lifestyle.Singleton);
            container.Register<ICacheManager, CacheManager>(Lifestyle.Singleton);
            container.Register<IStatusManager, StatusManager>(Lifestyle.Singleton);
            container.Register<IPrivoRio, PrivoRio>(Lifestyle.Singleton);
            container.Register<IHardwareSettings, HardwareSettings>(Lifestyle.Singleton);
            container.Register<IRenameManager, RenameManager>(Lifestyle.Singleton);
            container.Register<IImportFileManager, ImportFileManager>(Lifestyle.Singleton);
            container.Register<ICameraReport, CameraReport>(Lifestyle.Singleton);
            container.Register<IDeviceGroupUpdateManager, DeviceGroupUpdateManager>(Lifestyle.Singleton);
            container.Register<IPasswordManager, PasswordManager>(Lifestyle.Singleton);
            container.Register<IDeleteDeviceGroupManager, DeleteDeviceGroupManager>(Lifestyle.Singleton);
            container.Register<IDeviceGroupManager, DeviceGroupManager>(Lifestyle.Singleton);
            container.Register<IDeviceGroupingManager, DeviceGroupingManager>(Lifestyle.Singleton);
            container.Register<IRecorderManager, RecorderManager>(Lifestyle.Singleton);
            container.Register<IHardwareManager, HardwareManager>(Lifestyle.Singleton);
            container.Register<IDeleteHardwareManager, HardwareDelete>(Lifestyle.Singleton);
            container.Register<IDeviceManager, DeviceManager>(Lifestyle.Singleton);
            container.Register<ILoginFormSettings, LoginFormSettings>(Lifestyle.Singleton);
            container.Register<IGlobalReport, GlobalReport>(Lifestyle.Singleton);
            container.Register<INotificationReport, NotificationReport>(Lifestyle.Singleton);
            container.Register<IHardwareAddManager, HardwareAddManager>(Lifestyle.Singleton);
            container.Register<IConnectorManager, ConnectorManager>(Lifestyle.Singleton);
            container.Register<IScheduledReportsManager, ScheduledReportsManager>(Lifestyle.Singleton);
            container.Register<IMilestoneDataSourceManager, MilestoneDataSourceManager>(Lifestyle.Singleton);
            container.Register<ISiteConfigurationManager, SiteConfigurationManager>(Lifestyle.Singleton);
            container.Register<IEdgeControlManager, EdgeControlManager>(Lifestyle.Singleton);
            container.Register<IServiceManager, ServiceManager>(Lifestyle.Singleton);

            // Controllers
            container.Register<IScheduledReportsController, ScheduledReportsController>(Lifestyle.Singleton);
            container.Register<IScheduleReportDialogController, ScheduleReportDialogController>(Lifestyle.Singleton);
            container.Register<IHardwareAddDialogController, HardwareAddDialogController>(Lifestyle.Singleton);
            container.Register<ISettingsDialogController, SettingsDialogController>(Lifestyle.Singleton);
            container.Register<IDriverConfiguration, DriverConfiguration>(Lifestyle.Singleton);
            container.Register<ILoginDialogController, LoginDialogController>(Lifestyle.Singleton);
            container.Register<IPasswordDialogController, PasswordDialogController>(Lifestyle.Singleton);
            container.Register<IPasswordController, PasswordController>(Lifestyle.Singleton);
            container.Register<IAddMembersDialogController, AddMembersDialogController>(Lifestyle.Singleton);
            container.Register<IAutoGroupsDialogController, AutoGroupsDialogController>(Lifestyle.Singleton);
            container.Register<IHardwareSettingsDialogController, HardwareHardwareSettingsDialogController>(Lifestyle.Singleton);
            container.Register<IHardwareController, HardwareController>(Lifestyle.Singleton);
            container.Register<IDeviceGroupController, DeviceGroupController>(Lifestyle.Singleton);
            container.Register<IDashboardViewController, DashboardViewController>(Lifestyle.Singleton);
            container.Register<ICameraReportController, CameraReportController>(Lifestyle.Singleton);
            container.Register<IRenameDialogController, RenameDialogController>(Lifestyle.Singleton);
            container.Register<IDetailsController, DetailsController>(Lifestyle.Singleton);
            container.Register<IApplicationController, ApplicationController>(Lifestyle.Singleton);
            container.Register<IGlobalViewController, GlobalViewController>(Lifestyle.Singleton);
            container.Register<INotificationsController, NotificationsController>(Lifestyle.Singleton);
            container.Register<ISiteLiveMonitorController, SiteLiveMonitorController>(Lifestyle.Singleton);
            container.Register<ISiteManagerController, SiteManagerController>(Lifestyle.Singleton);
            container.Register<ISiteDialogController, SiteDialogController>(Lifestyle.Singleton);
            container.Register<IHealthController, HealthController>(Lifestyle.Singleton);
            container.Register<IManagedSiteMonitorController, ManagedSiteMonitorController>(Lifestyle.Singleton);
            container.Register<ISiteItemController, SiteItemController>(Lifestyle.Singleton);

            // Application
            container.Register<ConnectorApp>(Lifestyle.Singleton);

            // Verify builds every registration once and throws if a dependency cannot be resolved;
            // that exception reaches the catch in Main before any form is shown.
            container.Verify();
        }

        /// <summary>
        /// Closes the forms and starts the process again through Windows Forms.
        /// </summary>
        public static void Restart()
        {
            Application.Restart();
        }

        public static void Exit()
        {
            Application.Exit();
        }

        /// <summary>
        /// Only sets the flag; stopping startup depends on Main reaching its check afterwards.
        /// </summary>
        public static void CancelStartup()
        {
            startupCancelled = true;
        }

        /// <summary>
        /// Handles UI-thread exceptions: it hides the loading dialog, logs the exception and shows
        /// an error dialog. The application exits only if the dialog returns Abort or if handling
        /// the error throws.
        /// </summary>
        private static void OnThreadException(object sender, ThreadExceptionEventArgs args)
        {
            // Cancel is the default, so returning early or failing before the dialog never
            // produces Abort below.
            DialogResult result = DialogResult.Cancel;
            try
            {
                LoadingHelper.HideLoadingDialog(connectorApp, true);

                Logger.Fatal(args.Exception);
                if (args.Exception.StackTrace != null)
                {
                    // An exception whose stack trace contains the marker text "<ignored stack
                    // frame>" is logged but produces no dialog.
                    if (args.Exception.StackTrace.Contains("<ignored stack frame>"))
                    {
                        return;
                    }
                }
                // If connectorApp is still null, ShowErrorDialog throws, and the catch below shows
                // the fallback message and exits.
                result = ShowErrorDialog("Fatal Error!!!", args.Exception);
            }
            catch
            {
                try
                {
                    "Fatal Error!!!".ShowDialog("Ah, Nostra Culpa! We have encountered a problem. Please restart the application. \n\n Error:",
                        NotificationType.MessageError);
                }
                finally
                {
                    // In the finally, so the application exits even if the fallback dialog itself
                    // throws.
                    Application.Exit();
                }
            }

            if (result == DialogResult.Abort)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Handles exceptions from any thread. It writes the message and stack trace to the Windows
        /// Application event log under the "BoringSource" source, creating that source if it is
        /// missing, and then logs to log4net.
        /// </summary>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                // The cast assumes the thrown object is an Exception; if it is not, the cast
                // throws, and the catch logs that failure instead.
                Exception exception = (Exception)args.ExceptionObject;
                string message = "Ah, Nostra Culpa! We have encountered a problem. Please restart the application. \n\n Error:";
                if (!EventLog.SourceExists("BoringSource"))
                {
                    EventLog.CreateEventSource("BoringSource", "Application");
                }
                EventLog.WriteEntry("BoringSource", message + exception.Message + System.Environment.NewLine + exception.StackTrace);
                Logger.Fatal(exception);
            }
            catch (Exception loggingException)
            {
                // A failure to create the event source or to write the entry is logged here and
                // then ignored, so the handler itself does not throw.
                Logger.Fatal(loggingException);
            }
        }

        private static DialogResult ShowErrorDialog(string title, Exception exception)
        {
            string message = "Ah, Nostra Culpa! We have encountered a problem. Please restart the application. \n\n Error:";
            // Resets the cursor on the main form, which may still show a busy cursor from the
            // failed operation, before the modal error dialog opens.
            connectorApp.Cursor = Cursors.Default;
            // The dialog's result is returned so OnThreadException can tell whether the user chose
            // Abort.
            return title.ShowDialog(message, NotificationType.MessageError);
        }

        public static void ConfigureCertificateValidation()
        {
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }
		
        private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) => true;
    }
}
