/*
 * Exercises three operations screens over a site fixture. The notification centre test raises
 * camera live-status events from a pool thread while the UI thread pumps messages. It counts the
 * entries under today's date group, then drives the save dialog to export them and reads the
 * workbook back. The global report test marks a camera and a server as responding in the site
 * model and checks the Hardware and Servers sheets. The services test clicks the grid's action
 * cells and checks the status shown in the grid against the store. The messenger events live in
 * static fields, so the notification test takes the centre's handlers off them afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClosedXML.Excel;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Controllers.Health;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Controls.Global.Notifications;
using ManagementToolbox.Controls.Health;
using ManagementToolbox.Events;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Tests.Support;
using SiteStore;
using TaltaVo.Models.Enum;
using Xunit;
using static ManagementToolbox.Tests.Support.SiteFixture;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Operations
{
    /// <summary>The notification centre export, the global report and the services.</summary>
    [Collection("SiteStore")]
    public class OperationsTests
    {
        [Fact]
        public void NotificationCenterListsCameraEventsAndExportsThem()
        {
            // Disposing the fixture at the end of the using block tears the site down even when an
            // assertion fails.
            using (var site = new SiteFixture())
            {
                site.LoadDevices();
                var camera = site.Site.Devices.First(d => d.DeviceType == NodeType.Camera);
                // The Guid in the name keeps each run's export file distinct.
                var path = Path.Combine(Path.GetTempPath(), $"ops15b-events-{Guid.NewGuid():N}.xlsx");
                Run(form =>
                {
                    var center = new NotificationCenter { Dock = DockStyle.Fill };
                    form.Controls.Add(center);
                    center.Initialize(site.Get<INotificationsController>());
                    try
                    {
                        // ItemIds is filled by a collection initializer, which adds to the
                        // collection the event args already hold.
                        var args = new LiveStatusChangeEventArgs { SiteId = MainSiteId, ItemIds = { Guid.Parse(camera.DeviceId) } };
                        // Then a batch where that camera repeats its state: the other camera's alert is still drawn.
                        var other = site.Site.Devices.First(d => d.DeviceType == NodeType.Camera && d.DeviceId != camera.DeviceId);
                        var batch = new LiveStatusChangeEventArgs { SiteId = MainSiteId, ItemIds = { Guid.Parse(camera.DeviceId), Guid.Parse(other.DeviceId) } };
                        // The three events are raised in order off the UI thread, while PumpUntil
                        // keeps the UI thread processing messages so the centre can draw what it
                        // receives.
                        var raised = Task.Run(() =>
                        {
                            LiveStatusMessenger.CameraNotRespondingEvent.Raise(args);
                            LiveStatusMessenger.CameraRespondingEvent.Raise(args);
                            LiveStatusMessenger.CameraRespondingEvent.Raise(batch);
                        });
                        PumpUntil(() => raised.IsCompleted, "the camera events are shown");
                        // The entries sit under a control named after today's date. The count is
                        // offline plus online for the first camera, plus online for the other
                        // camera from the batch, since the first camera's repeat adds nothing: 1 +
                        // 1 + 1 = 3.
                        Assert.Equal(3, center.Controls.Find(DateTime.Now.ToString("yyyy-MM-dd"), true).Single().Controls[0].Controls.Count);

                        // The dialog handler is set up before the export is clicked, so it is
                        // already waiting when the dialog opens.
                        AnswerSaveDialog(form, path);
                        Click(center.Controls.Find("exportMenuItem", true).Single());
                        // The file may appear some time after the click, so the test pumps
                        // messages until it exists.
                        PumpUntil(() => File.Exists(path), "the report is saved where the dialog says");
                    }
                    finally
                    {
                        // Running this in finally takes the handlers off the static events even
                        // after a failed assertion.
                        Unsubscribe(center);
                    }
                });

                using (var workbook = new XLWorkbook(path))
                {
                    var sheet = workbook.Worksheet("Notifications");
                    // Row 1 holds the headers; rows 2 and 3 follow the raise order, Offline and
                    // then Online for the first camera.
                    Assert.Equal(new[] { "Main Site", "Offline", camera.Name }, new[] { "A2", "C2", "D2" }.Select(c => sheet.Cell(c).GetString()));
                    Assert.Equal(new[] { "Main Site", "Online", camera.Name }, new[] { "A3", "C3", "D3" }.Select(c => sheet.Cell(c).GetString()));
                }
                File.Delete(path);
            }
        }

        [Fact]
        public void GlobalReportHasTheSiteRows()
        {
            using (var site = new SiteFixture())
            {
                site.LoadDevices();
                var camera = site.Site.Devices.First(d => d.DeviceType == NodeType.Camera);
                var server = site.Site.Servers.First();
                // The responding lists hold Guids, so the device's string id is parsed.
                site.Site.CamerasRespondingList.Add(Guid.Parse(camera.DeviceId));
                // A camera no longer among the devices costs no other row.
                site.Site.CamerasRespondingList.Add(Guid.NewGuid());
                site.Site.ServersRespondingList.Add(Guid.Parse(server.Id));

                var path = Path.Combine(Path.GetTempPath(), $"ops15b-global-{Guid.NewGuid():N}.xlsx");
                // CreateReport returns a workbook, which is saved to disk and then reopened to
                // check its contents.
                site.Get<IGlobalReport>().CreateReport().SaveAs(path);

                using (var workbook = new XLWorkbook(path))
                {
                    var hardware = workbook.Worksheet("Hardware");
                    // Row 2 is the camera, shown as "Up" because its id is in the responding list.
                    Assert.Equal(new[] { "Main Site", camera.ServerName, camera.Name, "Up" }, new[] { "A2", "B2", "F2", "J2" }.Select(c => hardware.Cell(c).GetString()));
                    var servers = workbook.Worksheet("Servers");
                    Assert.Equal(new[] { "Main Site", server.Name, "Connected" }, new[] { "A2", "B2", "D2" }.Select(c => servers.Cell(c).GetString()));
                }
                File.Delete(path);
            }
        }

        [Fact]
        public void ServicesViewStopsAndStartsAService()
        {
            using (var site = new SiteFixture())
            {
                // The main site is registered as managed, with a data source built from the
                // fixture's name and address, before the health controller is used.
                site.Site.ManagedSites[MainSiteId] = new ManagedSiteModel { DataSource = site.DataSource(MainSiteId, "Main Site", MainAddress) };
                var controller = site.Get<IHealthController>();
                // The running flag is read from the store, not from the grid, to check that the
                // service really changed state.
                Func<bool> running = () => Store.Read(d => d.SiteById(MainSiteId).Services.Single(s => s.Name == "LiveMonitoring").Running);

                Run(form =>
                {
                    var view = new BoringServices { Dock = DockStyle.Fill };
                    form.Controls.Add(view);
                    view.Initialize(MainSiteId, controller);
                    var grid = view.Controls.OfType<DataGridView>().Single();
                    // Column 1 holds the service name and column 2 its status text.
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "LiveMonitoring");
                    PumpUntil(() => Equals(row.Cells[2].Value, "Running"), "the service shows as running");
                    // The protected OnCellContentClick is called by reflection, so the grid raises
                    // CellContentClick as a click on that cell's content would.
                    Action<int> click = column => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row.Index) });

                    // Column 4 stops the service and column 3 starts it again.
                    click(4);
                    PumpUntil(() => Equals(row.Cells[2].Value, "Stopped"), "the service shows as stopped");
                    Assert.False(running());

                    click(3);
                    PumpUntil(() => Equals(row.Cells[2].Value, "Running"), "the service shows as running again");
                    Assert.True(running());
                });
            }
        }

        /// <summary>Once the program's save dialog opens over the form, types the path in it and saves.</summary>
        private static void AnswerSaveDialog(Form owner, string path)
        {
            // The "&" is stripped because a mnemonic ampersand may appear in the button text.
            Func<Form, Button> save = f => SelfAndDescendants(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
            // The file name box is found by the suggested name, which starts with "Notifications".
            Func<Form, ComboBox> name = f => SelfAndDescendants(f).OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith("Notifications"));
            // Excluding the owner keeps the test form itself from matching while the dialog is not
            // yet open.
            WhenOpen(f => f != owner && save(f) != null && name(f) != null, dialog =>
            {
                name(dialog).Text = path;
                save(dialog).PerformClick();
            });
        }

        /// <summary>Takes a closed screen's handlers off the program-wide live-status events.</summary>
        private static void Unsubscribe(object listener)
        {
            // Each public static field of LiveStatusMessenger holds one event object, such as
            // CameraNotRespondingEvent.
            foreach (var field in typeof(LiveStatusMessenger).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var liveEvent = field.GetValue(null);
                // The handlers are kept in that object's private LiveStatusChange delegate field.
                var backing = liveEvent.GetType().GetField("LiveStatusChange", BindingFlags.Instance | BindingFlags.NonPublic);
                var handlers = (Delegate)backing.GetValue(liveEvent);
                // The field is null when nothing is subscribed, so an empty sequence is used then.
                // Only handlers whose target is the listener itself are removed.
                foreach (var handler in handlers?.GetInvocationList().Where(h => h.Target == listener) ?? Enumerable.Empty<Delegate>())
                    backing.SetValue(liveEvent, Delegate.Remove((Delegate)backing.GetValue(liveEvent), handler));
            }
        }
    }
}
