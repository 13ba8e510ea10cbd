/*
 * Each test builds a MainWindowSite, runs its body on the UI thread through site.Run and disposes
 * the site afterwards. The steps go through the window as a user does: a failed then successful
 * login and a managed site's tab, and switching and closing tabs with their server logins. They
 * also cover saving settings and sending a test mail to a local SMTP listener, the about box, the
 * overview's live tiles, and two alarm actions in a row. The SiteStore collection keeps these
 * tests from running in parallel with others in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Controls.Global;
using ManagementToolbox.Controls.Global.Monitoring;
using ManagementToolbox.Controls.Menu;
using ManagementToolbox.Controls.Settings;
using ManagementToolbox.Events;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models.Alarm;
using ManagementToolbox.Models.UserSettings;
using ManagementToolbox.Providers.Security;
using Newtonsoft.Json;
using SimpleInjector;
using SiteStore;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using static ManagementToolbox.Tests.Support.SiteFixture;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.MainWindow
{
    /// <summary>Login, site tabs, settings, about and live status through the main window, and the alarms' entry in the site's toolbox.</summary>
    [Collection("SiteStore")]
    public class MainWindowTests
    {
        [Fact]
        public void AWrongPasswordShowsTheMessageThenTheLoginAndAManagedSiteOpenTabs()
        {
            using (var site = new MainWindowSite())
            {
                site.Run(() =>
                {
                    string message = null;
                    // Registered before Show because the first login dialog is modal; the timer
                    // behind When still fires in that dialog's message loop.
                    site.When(() => site.LoginDialog?.Visible == true, () =>
                    {
                        var dialog = site.LoginDialog;
                        Assert.True(dialog.Modal);
                        MainWindowSite.LogIn(dialog, "localhost", "admin", "wrong");
                        // Waits until the dialog is enabled again and its message is neither empty
                        // nor the Connecting... progress text, so the final answer is read.
                        PumpUntil(() => dialog.Enabled && MainWindowSite.Message(dialog) != "" && MainWindowSite.Message(dialog) != "Connecting...", "the login answers");
                        message = MainWindowSite.Message(dialog);
                        // The second attempt, in the same modal dialog, logs in and leads to the
                        // site tab awaited below.
                        MainWindowSite.LogIn(dialog, "localhost", "admin", "password");
                    });
                    site.App.Show();
                    site.Wait(() => site.SiteTabs.Count == 1, "the site's tab shows");
                    Assert.StartsWith("Failed to log into the Milestone system in the address: ", message);
                    Assert.Equal("Main Site", site.SiteTabs[0].Text);
                    Assert.True(site.App.Visible);

                    // A tile's "open site" asks for a managed site: its address is filled in.
                    BoringTabMessenger.RaiseOpenManagedSiteTab(new BoringTabEventArgs(BranchAddress));
                    // A later login opens in its new tab and is not modal.
                    site.Wait(() => site.LoginDialog?.Visible == true, "the login shows in a new tab");
                    Assert.False(site.LoginDialog.Modal);
                    Assert.Contains("127.0.0.2", Field<Control>(Field<Control>(site.LoginDialog, "loginControl"), "cb_ServerAddress").Text);
                    // A null address keeps the address the event filled in.
                    MainWindowSite.LogIn(site.LoginDialog, null, "admin", "password");
                    // One site tab existed before, so the Branch Site tab is the second.
                    Assert.Equal("Branch Site", site.AwaitSiteTab(1).Text);
                });
            }
        }

        [Fact]
        public void TabsSwitchAndCloseAndTheServerGoesWithTheLastTabOfItsSite()
        {
            using (var site = new MainWindowSite())
            {
                site.Run(() =>
                {
                    site.Start();
                    var main = site.SiteTabs[0];
                    var branch = site.NewTab("127.0.0.2");
                    // A second tab on the main site's address, so Main Site has two tabs and
                    // Branch Site one.
                    var mainAgain = site.NewTab("localhost");
                    Assert.Equal(new[] { "Main Site", "Branch Site", "Main Site" }, site.SiteTabs.Select(t => t.Text));

                    // Switching: only the shown site's toolbox is active; the overview shows alone.
                    site.Tabs.SelectedTab = main;
                    // Only the selected site tab's toolbox is active.
                    Assert.True(MainWindowSite.Toolbox(main).IsActive);
                    Assert.False(MainWindowSite.Toolbox(mainAgain).IsActive);
                    // Tab 0 is not a site tab, and selecting it shows the global overview.
                    site.Tabs.SelectedTab = site.Tabs.Tabs[0];
                    Assert.True(Field<GlobalOverview>(site.App, "globalOverview").Visible);
                    Assert.False(MainWindowSite.Toolbox(main).IsActive);

                    // Closing: another tab of the main site keeps its server; Branch Site's only tab takes its server.
                    site.Tabs.Tabs.Remove(mainAgain);
                    // Main Site still has its first tab, so its server login stays.
                    Assert.True(VideoOS.Platform.SDK.Environment.IsLoggedIn(MainAddress));
                    site.Tabs.Tabs.Remove(branch);
                    // Branch Site's only tab is gone, so its login ends while the main one stays.
                    Assert.False(VideoOS.Platform.SDK.Environment.IsLoggedIn(BranchAddress));
                    Assert.True(VideoOS.Platform.SDK.Environment.IsLoggedIn(MainAddress));
                    Assert.Equal(new[] { main }, site.SiteTabs);

                    // A new tab whose login is cancelled goes, and leaves no handler to build a toolbox at the next login.
                    var cancelled = new RadTabbedFormControlTab("New Tab");
                    site.Tabs.Tabs.Add(cancelled);
                    site.Tabs.SelectedTab = cancelled;
                    site.Wait(() => site.LoginDialog?.Visible == true, "the login shows in the new tab");
                    Field<Button>(site.LoginDialog, "btn_Cancel").PerformClick();
                    site.Wait(() => !site.Tabs.Tabs.Contains(cancelled), "the cancelled tab goes");
                    // A handler left on TaskComplete would build a toolbox at the next login, so
                    // none may remain after the cancel.
                    Assert.Null(Field<EventHandler>(BoringLoginEvent.InitServerContentEvent, "TaskComplete"));

                    // Exit: the window closes and every server is let go.
                    site.App.Close();
                    // Closing the window disposes it and logs out every server, including the main
                    // one.
                    Assert.True(site.App.IsDisposed);
                    Assert.False(VideoOS.Platform.SDK.Environment.IsLoggedIn(MainAddress));
                });
            }
        }

        [Fact]
        public void SettingsAreSavedToTheSettingsFileAndTheTestMailGoesOut()
        {
            // The local SMTP listener receives the test mail. The real settings class replaces the
            // fixture's registration, which the site allows.
            using (var smtp = new SmtpListener())
            using (var site = new MainWindowSite(c => c.Register<IPrivoRio, PrivoRio>(Lifestyle.Singleton)))
            {
                // The program's settings, initialised as Program does behind the gate; the machine's file is put back after.
                var settings = site.Get<IPrivoRio>();
                settings.Initialize();
                // The settings file path is read from the settings object and its text is kept, so
                // the finally block can write it back.
                var file = Field<string>(settings, "SettingsFilePath");
                var original = File.ReadAllText(file);
                try
                {
                    site.Run(() =>
                    {
                        site.Start();
                        // OnDialog registers the handler, clicks the settings button and waits
                        // until the handler has run. A dialog still visible after the handler is
                        // cancelled.
                        site.OnDialog<SettingsDialog>(Field<RadButtonElement>(site.App, "settingsButton").PerformClick, dialog =>
                        {
                            Field<RadSpinEditor>(Field<Control>(dialog, "advancedSettingsControl"), "RadSpinEditor_ReportSnapshotTimeout").Value = 42;
                            var email = Field<Control>(dialog, "emailSettingsControl");
                            // Each toggle is clicked once, and the saved file below shows that
                            // notifications and custom SMTP ended up on.
                            Click(Field<RadToggleSwitch>(email, "radtoggle_EmailNotifications"));
                            Field<RadTextBox>(email, "txt_AddressTo").Text = "ops@toolbox.example";
                            Click(Field<RadToggleSwitch>(email, "toggle_CustomSmtp"));
                            Field<RadTextBox>(email, "txt_ServerAddress").Text = "127.0.0.1";
                            // Uses the listener's port, so the mail goes to it.
                            Field<RadDropDownList>(email, "ddl_Port").Text = smtp.Port.ToString();
                            Field<Button>(dialog, "buttonSave").PerformClick();
                            // Setting DialogResult to OK on the modal dialog closes it, so
                            // OnDialog has nothing left to cancel.
                            Assert.Equal(DialogResult.OK, dialog.DialogResult);
                        });

                        // Read straight from the file, so the values are checked as written to
                        // disk rather than as held in memory.
                        var saved = JsonConvert.DeserializeObject<SettingsConfiguration>(File.ReadAllText(file));
                        Assert.Equal(42, saved.ReportSnapshotTimeout);
                        Assert.True(saved.EmailNotificationsEnabled);
                        Assert.Equal("ops@toolbox.example", saved.AddressTo);
                        Assert.Equal("127.0.0.1", saved.SmtpServerAddress);
                        Assert.Equal(smtp.Port, saved.SmtpPort);

                        // Opened again, the dialog shows the saved server and sends the test mail through it.
                        site.OnDialog<SettingsDialog>(Field<RadButtonElement>(site.App, "settingsButton").PerformClick, dialog =>
                        {
                            var email = Field<Control>(dialog, "emailSettingsControl");
                            // The reopened dialog loads the saved SMTP server.
                            Assert.Equal("127.0.0.1", Field<RadTextBox>(email, "txt_ServerAddress").Text);
                            Click(Field<Control>(email, "btn_SendTestEmail"));
                            // Pumped inside the handler, while the dialog is still open, until
                            // exactly one message has arrived.
                            PumpUntil(() => smtp.Messages.Count == 1, "the test mail arrives");
                        });
                        // The message's raw text carries the recipient set above.
                        Assert.Contains("To: ops@toolbox.example", smtp.Messages[0]);
                    });
                }
                finally
                {
                    // Puts the machine's settings file back whatever the test did.
                    File.WriteAllText(file, original);
                }
            }
        }

        [Fact]
        public void AboutShowsThatNoLicenceIsActivated()
        {
            // Uses the real licence provider, whose VersionNumber the version label must start
            // with.
            using (var site = new MainWindowSite(c => c.Register<ILicenseProvider, LicenseProvider>(Lifestyle.Singleton)))
            {
                site.Run(() =>
                {
                    site.Start();
                    site.OnDialog<AboutForm>(Field<RadButtonElement>(site.App, "aboutButton").PerformClick, about =>
                    {
                        Assert.Equal("No licence is activated on this computer.", Field<RadLabel>(about, "lbl_License").Text);
                        Assert.StartsWith("Version " + site.Get<ILicenseProvider>().VersionNumber, Field<RadLabel>(about, "lbl_Version").Text);
                        // Closed by its own button, so OnDialog finds it no longer visible and
                        // does not cancel it.
                        Field<Button>(about, "btn_Close").PerformClick();
                    });
                });
            }
        }

        [Fact]
        public void TheOverviewShowsATileWithTheLiveStatusOfEachLoggedInSite()
        {
            using (var site = new MainWindowSite())
            {
                site.Run(() =>
                {
                    site.Start();
                    site.NewTab("127.0.0.2");
                    // Tab 0 shows the overview that holds the tiles.
                    site.Tabs.SelectedTab = site.Tabs.Tabs[0];
                    var overview = Field<GlobalOverview>(site.App, "globalOverview");
                    // A tile is the one control named with the site id's text, and Single fails on
                    // none or more than one.
                    Func<Guid, SiteLiveMonitor> tile = id => (SiteLiveMonitor)SelfAndDescendants(overview).Single(c => c.Name == id.ToString());
                    Func<Guid, string, string> text = (id, label) => Field<Control>(tile(id), label).Text;

                    // Main Site: both recording servers respond; Branch Site has one.
                    site.Wait(() => text(MainSiteId, "lblSiteAvailability") == "Online" && text(MainSiteId, "lblServerRespondingCount") == "2", "Main Site shows online");
                    site.Wait(() => text(BranchSiteId, "lblSiteAvailability") == "Online" && text(BranchSiteId, "lblServerRespondingCount") == "1", "Branch Site shows online");
                    Assert.Equal("Main Site", text(MainSiteId, "lblSiteName"));
                    Assert.Equal("Branch Site", text(BranchSiteId, "lblSiteName"));
                    // Read once the wait has passed, so no server is counted as not responding.
                    Assert.Equal("0", text(MainSiteId, "lblServerNotRespondingCount"));
                });
            }
        }

        [Fact]
        public void TheSidebarEntryShowsTheSiteAlarmsAndTwoActionsInARowReachTheSite()
        {
            using (var site = new MainWindowSite())
            {
                site.Run(() =>
                {
                    site.Start();
                    var toolbox = MainWindowSite.Toolbox(site.SiteTabs[0]);
                    // Opens the alarm page through its sidebar entry, found by control name among
                    // the toolbox's descendants.
                    Click(SelfAndDescendants(toolbox).OfType<NavigationMenuItem>().Single(i => i.Name == "itemAlarmManagement"));
                    var alarms = SelfAndDescendants(toolbox).OfType<AlarmManagement>().Single();
                    Assert.True(alarms.Visible);
                    // Found by name at any depth under the alarm page.
                    var grid = (DataGridView)alarms.Controls.Find("alarmDataGrid", true).Single();
                    // Collects the bound rows as alarm models; OfType skips rows bound to other
                    // items.
                    Func<List<AlarmRowDataModel>> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<AlarmRowDataModel>().ToList();
                    // Returns the alarm's state as the store holds it, independent of the grid.
                    Func<Guid, int> state = id => Store.Read(d => d.SiteById(MainSiteId).Alarms.Single(a => a.Id == id).State);
                    site.Wait(() => rows().Count == 4, "the site's four alarms are listed");

                    // Two actions in a row: the second works on the list that the first one's reload bound.
                    var entrance = new Guid("d6b2f98c-6ec2-5ad4-99fa-3895c126f905");
                    // Fixed ids of two of the site's alarms, used to find their rows.
                    var halo = new Guid("3c9a32aa-21fa-5b60-9dab-3b0c21b9751f");
                    rows().Single(r => r.Alarm.EventHeader.ID == entrance).Selected = true;
                    Click(alarms.Controls.Find("acquireButton", true).Single());
                    // Waits until both the store and the rebound grid show the change, so the next
                    // action works on the reloaded list.
                    site.Wait(() => state(entrance) == 4 && rows().Single(r => r.Alarm.EventHeader.ID == entrance).StateName == "In progress", "the alarm is in progress");
                    var paused = DateTime.Now.AddSeconds(3);
                    // A three-second pause spent pumping messages, so the site's own change to the
                    // alarm reaches the grid before the second action.
                    site.Wait(() => DateTime.Now > paused, "the site's change of the alarm is shown");
                    rows().Single(r => r.Alarm.EventHeader.ID == halo).Selected = true;
                    Click(alarms.Controls.Find("snoozeButton", true).Single());
                    // Only the store is checked for the second alarm's new state.
                    site.Wait(() => state(halo) == 9, "the alarm is on hold");
                });
            }
        }
    }
}
