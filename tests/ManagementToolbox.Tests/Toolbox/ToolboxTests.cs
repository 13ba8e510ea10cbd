using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ManagementToolbox.Controls.Analytics;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Controls.Global;
using ManagementToolbox.Controls.Menu;
using ManagementToolbox.Events;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Providers.Utils;
using ManagementToolbox.Tests.Support;
using SiteStore;
using TaltaVo.Models;
using VideoOS.Platform.Login;
using Xunit;

namespace ManagementToolbox.Tests.Toolbox
{
    /// <summary>
    /// On the stand-in main site: the per-site toolbox, its system overview,
    /// the live-status feed and the login-session warning.
    /// </summary>
    [Collection("SiteStore")]
    public class ToolboxTests
    {
        [Fact]
        public void AfterLoginTheToolboxShowsTheSidebarAndSwitchesScreens()
        {
            // The using block disposes the fixture only after Run has returned, so the hosted
            // service and temporary store outlive the toolbox that uses them.
            using (var site = new ToolboxSite())
            {
                WinFormsThread.Run(form =>
                {
                    // Open loads the toolbox from the controller, marks it active and adds it to
                    // the form.
                    var toolbox = Open(site, form);
                    try
                    {
                        // pnlContent holds each screen made so far; the one visible control is the
                        // current screen.
                        var pane = Find<Panel>(toolbox, "pnlContent");
                        Assert.True(Find<Sidebar>(toolbox, "sidebar").Visible);
                        WinFormsThread.PumpUntil(() => Shown(pane) is Dashboard, "the system overview shows first");

                        // The sidebar item is clicked through its OnClick, so it works whether or
                        // not the item is in front.
                        Click(toolbox, "itemPasswordManager");
                        WinFormsThread.PumpUntil(() => Shown(pane) is PasswordManagement, "the password manager shows");

                        Click(toolbox, "itemCameraReport");
                        WinFormsThread.PumpUntil(() => Shown(pane) is CameraReport, "the camera report shows");

                        // Back to the overview: the screen made first is shown again.
                        Click(toolbox, "itemSystemOverview");
                        WinFormsThread.PumpUntil(() => Shown(pane) is Dashboard, "the system overview shows again");
                        // Going back reuses the Dashboard made first instead of adding a second
                        // one, and the password manager shown earlier stays in the pane, hidden.
                        Assert.Single(pane.Controls.OfType<Dashboard>());
                        Assert.False(pane.Controls.OfType<PasswordManagement>().Single().Visible);
                    }
                    finally
                    {
                        // Closing in finally stops the toolbox's connection even when an assertion
                        // has failed, before the fixture behind it is disposed.
                        toolbox.CloseServerConnection();
                    }
                });
            }
        }

        [Fact]
        public void TheSystemOverviewShowsTheSiteStorageFigures()
        {
            using (var site = new ToolboxSite())
            {
                WinFormsThread.Run(form =>
                {
                    var toolbox = Open(site, form);
                    try
                    {
                        // Every recorder disk with its size; E:\ of Recorder 02 (9% free) is under
                        // the 15% threshold of storage health.
                        WinFormsThread.PumpUntil(() => Descendants<RecorderStorageEntry>(toolbox).Count() == 3, "the recorders' disks show");
                        // The expected text is formatted with the program's own GetBytesReadable,
                        // so it follows whatever format the screen uses.
                        Assert.True(WinFormsThread.Shows(toolbox, 2000000000000L.GetBytesReadable()));
                        // The free-space figure is matched together with its trailing " Free)"
                        // text.
                        Assert.True(WinFormsThread.Shows(toolbox, 90000000000L.GetBytesReadable() + " Free)"));
                        // A StorageDiskEntry becomes visible only for a disk that storage health
                        // reports as low.
                        WinFormsThread.PumpUntil(() => Descendants<StorageDiskEntry>(toolbox).Any(e => e.Visible), "the low disk shows");

                        // The management server's CPU (23%) and the cameras using most storage.
                        WinFormsThread.PumpUntil(() => WinFormsThread.Shows(toolbox, "23%"), "the CPU figure shows");
                        Store.Write(d => d.SiteById(site.SiteId).ManagementServer.CpuUsagePercent = 4);
                        // A single-digit figure must show as "4%" itself, exactly as read.
                        WinFormsThread.PumpUntil(() => WinFormsThread.Shows(toolbox, "4%"), "a CPU figure under 10% shows as read");
                        WinFormsThread.PumpUntil(() => Descendants<CameraStorageEntry>(toolbox).Any(), "the camera storage shows", 30);
                    }
                    finally
                    {
                        toolbox.CloseServerConnection();
                    }
                });
            }
        }

        [Fact]
        public void ACameraTakenOfflineRaisesItsEventAndTheOverviewCountsIt()
        {
            using (var site = new ToolboxSite())
            {
                // A zero threshold lets a camera count as not providing video as soon as it is
                // seen down, so the test does not wait out a delay.
                site.Controller.Settings.Config.NotProvidingVideoThresholdSeconds = 0;
                var offline = new List<Guid>();
                var online = new List<Guid>();
                // The events may come from another thread, so each list is locked both when it is
                // filled and when the pump conditions read it; events of other sites are ignored.
                EventHandler<LiveStatusChangeEventArgs> down = (s, e) => { if (e.SiteId == site.SiteId) lock (offline) offline.AddRange(e.ItemIds); };
                EventHandler<LiveStatusChangeEventArgs> up = (s, e) => { if (e.SiteId == site.SiteId) lock (online) online.AddRange(e.ItemIds); };
                // The messengers are static, so the handlers are removed in the outer finally to
                // keep them from seeing later tests.
                LiveStatusMessenger.CameraNotRespondingEvent.LiveStatusChange += down;
                LiveStatusMessenger.CameraRespondingEvent.LiveStatusChange += up;
                try
                {
                    WinFormsThread.Run(form =>
                    {
                        var overview = new GlobalOverview { Dock = DockStyle.Fill };
                        form.Controls.Add(overview);
                        // The overview is initialized with the controller's global view before the
                        // toolbox loads the site, and the site is added to the overview last.
                        overview.Initialize(site.Controller.GlobalView);
                        // The toolbox gets a copy of the login session rather than the fixture's
                        // own object.
                        var toolbox = new QuaneBex { LoginModel = site.Login.Clone() };
                        toolbox.LoadAndInitialzeQuaneBex(site.Controller);
                        overview.AddSite(site.SiteId);
                        try
                        {
                            // This label counts the cameras that are down across the sites added
                            // to the overview.
                            var counter = Find<Control>(overview, "_lblCamerasDownCounter");
                            // Dock does not provide video in the stand-in content.
                            WinFormsThread.PumpUntil(() => counter.Text == "1", "the overview counts the camera already down");

                            // The returned id is what the CameraNotResponding event is expected to
                            // carry for Entrance.
                            var entrance = site.SetCameraResponding("Entrance", false);
                            WinFormsThread.PumpUntil(() => { lock (offline) return offline.Contains(entrance); }, "Entrance is reported down", 30);
                            // The site model's not-responding list must hold Entrance by the time
                            // its event has been raised.
                            Assert.Contains(entrance, site.Controller.Data.Sites[site.SiteId].CamerasNotRespondingList);
                            WinFormsThread.PumpUntil(() => counter.Text == "2", "the overview counts Entrance");

                            site.SetCameraResponding("Entrance", true);
                            WinFormsThread.PumpUntil(() => { lock (online) return online.Contains(entrance); }, "Entrance is reported back", 30);
                            // When Entrance responds again the count falls back to the one camera
                            // already down.
                            WinFormsThread.PumpUntil(() => counter.Text == "1", "the overview no longer counts Entrance");
                        }
                        finally
                        {
                            toolbox.CloseServerConnection();
                        }
                    });
                }
                finally
                {
                    LiveStatusMessenger.CameraNotRespondingEvent.LiveStatusChange -= down;
                    LiveStatusMessenger.CameraRespondingEvent.LiveStatusChange -= up;
                }
            }
        }

        [Fact]
        public void OfflineCamerasAndAStoppedServerAreMailedAsTheSettingsSay()
        {
            // The recorder replaces the program's e-mail provider through ToolboxSite, so alert
            // mails are kept rather than sent.
            var mail = new RecordingEmail();
            using (var site = new ToolboxSite(mail))
            {
                var config = site.Controller.Settings.Config;
                config.NotProvidingVideoThresholdSeconds = 0;
                config.EmailNotificationsEnabled = true;
                // At least two cameras must be down together before a camera mail is sent.
                config.MinConcurrentEmailNotifications = 2;
                WinFormsThread.Run(form =>
                {
                    var toolbox = new QuaneBex { LoginModel = site.Login.Clone() };
                    toolbox.LoadAndInitialzeQuaneBex(site.Controller);
                    try
                    {
                        // Dock alone is below the minimum of two cameras; with Lobby down both go out.
                        WinFormsThread.PumpUntil(() => site.Controller.Data.Sites[site.SiteId].CamerasNotRespondingList.Count == 1, "Dock is seen down");
                        // With one camera down, below the minimum of two, nothing has been mailed
                        // yet.
                        Assert.Empty(mail.Cameras);
                        site.SetCameraResponding("Lobby", false);
                        // Lobby going down sends one mail naming both cameras, not a mail for
                        // each.
                        WinFormsThread.PumpUntil(() => mail.Cameras.Count == 1, "the cameras are mailed", 30);
                        // The cameras are sorted by name before comparing, so their order in the
                        // mail does not matter.
                        Assert.Equal(new[] { "Dock", "Lobby" }, mail.Cameras[0].Select(c => c.Name).OrderBy(n => n));

                        site.SetServerRunning("Recorder 02", false);
                        WinFormsThread.PumpUntil(() => mail.Servers.Count == 1, "the stopped server is mailed", 30);
                        // The stopped server comes as a mail of its own, holding just that one
                        // server.
                        Assert.Equal("Recorder 02", mail.Servers[0].Single().Name);
                    }
                    finally
                    {
                        toolbox.CloseServerConnection();
                    }
                });
            }
        }

        [Fact]
        public void ALoginSessionNearItsEndShowsTheWarning()
        {
            WinFormsThread.Run(form =>
            {
                // QuaneBex's static constructor is run without making a toolbox, so whatever it
                // sets up is in place before the token provider raises the warning.
                RuntimeHelpers.RunClassConstructor(typeof(QuaneBex).TypeHandle);
                var warned = false;
                EventHandler onWarning = (s, e) => warned = true;
                BoringLoginEvent.LoginSessionWarning += onWarning;
                try
                {
                    // An hour and two seconds left: the warning is due in two seconds.
                    new TokenProvider().Initialize(Guid.NewGuid(), new LoginSettings { Token = "token", TokenTimeToLive = DateTime.UtcNow.AddHours(1).AddSeconds(2) }, false);
                    // warned is set by the event handler; pumping both waits for it and lets the
                    // UI thread handle the messages that show the alert.
                    WinFormsThread.PumpUntil(() => warned, "the warning is raised", 30);
                    // The alert may open in any form, so every open form is searched for a
                    // NotificationAlert.
                    WinFormsThread.PumpUntil(() => Application.OpenForms.Cast<Form>().Any(f => Descendants<NotificationAlert>(f).Any()), "the warning shows");
                }
                finally
                {
                    // The handler is removed so a warning raised during later tests does not reach
                    // it.
                    BoringLoginEvent.LoginSessionWarning -= onWarning;
                }
            });
        }

        /// <summary>The toolbox as ConnectorApp places it in a site tab once the login is done.</summary>
        private static QuaneBex Open(ToolboxSite site, Form form)
        {
            var toolbox = new QuaneBex { LoginModel = site.Login.Clone(), Dock = DockStyle.Fill };
            toolbox.LoadAndInitialzeQuaneBex(site.Controller);
            // The toolbox is marked active before it joins the form, as for the tab in front.
            toolbox.IsActive = true;
            form.Controls.Add(toolbox);
            return toolbox;
        }

        /// <summary>
        /// SingleOrDefault throws when two screens are visible together, so each use also checks
        /// that only one is shown at a time.
        /// </summary>
        private static Control Shown(Panel pane) => pane.Controls.Cast<Control>().SingleOrDefault(c => c.Visible);

        /// <summary>
        /// When no control has that name, the exception lists every name found, to show what the
        /// screen holds instead.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control =>
            (T)WinFormsThread.SelfAndDescendants(root).FirstOrDefault(c => c.Name == name)
            ?? throw new InvalidOperationException("No control named " + name + " in " + string.Join(",", WinFormsThread.SelfAndDescendants(root).Select(c => c.Name)));

        /// <summary>
        /// The root itself is included, as SelfAndDescendants yields it first.
        /// </summary>
        private static IEnumerable<T> Descendants<T>(Control root) => WinFormsThread.SelfAndDescendants(root).OfType<T>();

        /// <summary>Keeps the alert e-mails asked for.</summary>
        private class RecordingEmail : IEmailProvider
        {
            /// <summary>
            /// Each mail adds one list, so Count is the number of mails and each inner list holds
            /// the items of one mail.
            /// </summary>
            public List<List<DeviceModel>> Cameras { get; } = new List<List<DeviceModel>>();
            public List<List<ServerModel>> Servers { get; } = new List<List<ServerModel>>();

            public void SendNotification(EmailProvider.EmailNotificationType type) { }
            /// <summary>
            /// The single-server and single-camera overloads wrap their item in a one-item list, so
            /// a mail about them is recorded like any other.
            /// </summary>
            public void SendNotification(ServerModel serverModel, EmailProvider.EmailNotificationType type) => SendNotification(new List<ServerModel> { serverModel }, type);
            public void SendNotification(DeviceModel camera, EmailProvider.EmailNotificationType type) => SendNotification(new List<DeviceModel> { camera }, type);
            public void SendNotification(List<ServerModel> serverModels, EmailProvider.EmailNotificationType type) => Servers.Add(serverModels);
            public void SendNotification(List<DeviceModel> cameras, EmailProvider.EmailNotificationType type) => Cameras.Add(cameras);
            /// <summary>
            /// Test and sales mails are not recorded; false reports them as not sent.
            /// </summary>
            public bool SendTestEmail(EmailConfiguration config) => false;
            public bool SendChannelSalesContactEmail() => false;
            public void Reset() { }
        }

        /// <summary>A click on a sidebar entry, as the mouse gives it.</summary>
        private static void Click(Control toolbox, string item) => WinFormsThread.Click(Find<NavigationMenuItem>(toolbox, item));
    }
}
