/*
 * Walks one report subscription through the scheduled-reports manager and its listing screen. The
 * subscription is created, read back and renamed, then listed in the grid. Its due run is
 * downloaded through the save dialog, and it is deleted on the site behind the screen's back. A
 * second screen is opened for a site the data does not hold. The temp file is removed in finally
 * whether or not the test passed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ManagementToolbox.Controllers.Scheduling.Reports;
using ManagementToolbox.Controls.Scheduling.Reports;
using ManagementToolbox.Tests.Support;
using TaltaVo.API.Client;
using Telerik.WinControls.UI;
using Xunit;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Reports
{
    /// <summary>
    /// A report schedule is created, listed, changed and deleted on the stand-in site's API, and
    /// its finished run is downloaded from the scheduled reports screen as an .xlsx file.
    /// </summary>
    [Collection("SiteStore")]
    public class ScheduledReportsTests
    {
        [Fact]
        public void ScheduleIsCreatedListedEditedDownloadedAndDeleted()
        {
            // The path is made outside the fixture so the finally block can delete the file even
            // if the fixture throws.
            var file = Path.Combine(Path.GetTempPath(), "scheduled-report-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                using (var site = new SiteFixture())
                {
                    site.LoadDevices();
                    var controller = site.Get<IScheduledReportsController>();
                    var manager = controller.ScheduledReports;

                    // Daily at midnight UTC from today: today's run is due at once.
                    var options = new SubscriptionOfDeviceReportOptions
                    {
                        Name = "Daily cameras",
                        EmailTo = "ops@example.com",
                        RunType = ScheduleType.Daily,
                        RunTime = TimeSpan.Zero,
                        RunTimeZone = "UTC",
                        StartsOn = DateTime.UtcNow.Date,
                        EndsOn = DateTime.UtcNow.Date.AddYears(5),
                        RunOptions = new DeviceReportOptions { Source = SourceType.Devices, DeviceTypes = new[] { "Camera" } }
                    };
                    // Create, Update and Delete report success as an empty string.
                    Assert.Equal(string.Empty, manager.Create(site.SiteId, options));
                    // The site starts with no subscriptions, so exactly one must come back.
                    var stored = Assert.Single(manager.GetAll(site.SiteId));
                    Assert.Equal("Daily cameras", stored.Name);

                    options.Name = "Daily cameras (all)";
                    // The same options object, now renamed, is sent under the stored subscription
                    // id.
                    Assert.Equal(string.Empty, manager.Update(site.SiteId, stored.SubscriptionId, options));

                    Run(host =>
                    {
                        var screen = new ScheduledReportsListing { Dock = DockStyle.Fill };
                        host.Controls.Add(screen);
                        screen.Initialize(site.SiteId, controller);
                        var grid = Field<RadGridView>(screen, "gridView");
                        // The grid fills after Initialize returns, so messages are pumped until
                        // the one row is there.
                        PumpUntil(() => grid.Rows.Count == 1, "the schedule is listed");
                        Assert.Equal("Daily cameras (all)", grid.Rows[0].Cells["Name"].Value);

                        // Making the row current and selected brings up the single run download
                        // control for it.
                        grid.Rows[0].IsCurrent = true;
                        grid.Rows[0].IsSelected = true;
                        var run = Assert.Single(SelfAndDescendants(screen).OfType<ReportRunDownload>());

                        // Mono's own save dialog: the file name box and its Save button.
                        WhenOpen(f => f.GetType().Name == "DialogForm", dialog =>
                        {
                            // The file name box is the editable drop-down combo in the dialog.
                            SelfAndDescendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            SelfAndDescendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                        });
                        // The file can exist before its bytes are written, so the wait also needs
                        // a length above zero.
                        Click(run);
                        PumpUntil(() => File.Exists(file) && new FileInfo(file).Length > 0, "the run is saved");

                        // Deleted meanwhile on the site: the screen keeps the row and says the delete failed.
                        Assert.Equal(string.Empty, manager.Delete(site.SiteId, stored.SubscriptionId));
                        // The confirmation that opens is answered Yes, so the screen goes on to
                        // attempt the delete.
                        WhenOpen(f => f.GetType().Name == "NotificationForm", f => f.DialogResult = DialogResult.Yes);
                        // The screen's editLink_Click handler is called by reflection, with the
                        // screen as sender.
                        Call(screen, "editLink_Click", screen, EventArgs.Empty);
                        // The subscription is already gone on the site, so the failed delete
                        // leaves the row in the grid.
                        Assert.Single(grid.Rows);
                        // The failure message is still open among the application's forms.
                        Assert.Contains(Application.OpenForms.Cast<Form>(), f => Shows(f, "Failed to delete report!"));

                        // A site the loaded data does not hold: the failed load is shown.
                        var unknown = new ScheduledReportsListing();
                        host.Controls.Add(unknown);
                        // A random Guid matches no loaded site.
                        unknown.Initialize(Guid.NewGuid(), controller);
                        PumpUntil(() => Application.OpenForms.Cast<Form>().Any(f => Shows(f, "Unable to retrieve schedules")), "the failed load is shown");
                    });

                    using (var workbook = new XLWorkbook(file))
                    {
                        // The text of every used cell on every sheet is gathered, so the checks do
                        // not depend on layout.
                        var text = workbook.Worksheets.SelectMany(s => s.CellsUsed()).Select(c => c.GetString()).ToList();
                        Assert.Contains("Entrance", text);
                        Assert.Contains("Warehouse", text);
                    }

                    // The earlier delete on the manager leaves the site with no subscriptions.
                    Assert.Empty(manager.GetAll(site.SiteId));
                }
            }
            finally
            {
                // File.Delete does not throw when the file was never written.
                File.Delete(file);
            }
        }
    }
}
