/*
 * Exports the camera report for one recording server through the real screen and the save dialog,
 * then reads the .xlsx back. Expected values come from the fixture before the UI runs: the number
 * of cameras on Recorder 01, and the sum of retention hours of its live and archive storages.
 * Inside Run, the options, the server and the device type are ticked, a handler answers the save
 * dialog, and Export is clicked. The test then pumps messages until the file exists. Every data
 * row is turned into a dictionary keyed by header text, and the finally block deletes the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ManagementToolbox.Controllers.Report;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Tests.Support;
using SiteStore;
using Telerik.WinControls.UI;
using Xunit;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Reports
{
    /// <summary>
    /// The camera report screen exports the cameras of the chosen recording server, with their
    /// passwords, snapshots and retention, to an .xlsx file that is read back.
    /// </summary>
    [Collection("SiteStore")]
    public class CameraReportTests
    {
        [Fact]
        public void ExportListsTheCamerasOfTheChosenServerWithPrimaryStreamPasswordSnapshotAndRetention()
        {
            // A new Guid in "N" form gives a unique name, so runs never collide on an earlier
            // file.
            var file = Path.Combine(Path.GetTempPath(), "camera-report-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                using (var site = new SiteFixture())
                {
                    site.LoadDevices();
                    var recorder01 = site.Site.Servers.Single(s => s.Name == "Recorder 01");
                    var cameras = site.Site.Devices.Count(d => d.ServerId == recorder01.Id && d.Type == "CAMERA");
                    // Expected retention is the sum over the storages that are live or archive.
                    // For example, a live store of 24 hours and an archive of 48 give 72, and
                    // every row must then show "72".
                    var retention = Store.Read(d => d.SiteById(site.SiteId).RecordingServers.Single(s => s.Name == "Recorder 01")
                        .Storages.Where(s => s.IsLive || s.IsArchive).Sum(s => s.RetentionHours));

                    Run(host =>
                    {
                        var screen = new CameraReport { Dock = DockStyle.Fill };
                        host.Controls.Add(screen);
                        screen.Initialize(site.SiteId, site.Get<ICameraReportController>());

                        foreach (var option in new[] { "checkBoxOption5", "checkBoxOption6", "checkBoxOption8" })
                            Field<CheckBox>(screen, option).Checked = true;
                        var servers = Field<RadCheckedDropDownList>(screen, "comboxBoxRecorderToDisplay");
                        ((RadCheckedListDataItem)servers.Items.First(i => i.Text == "Recorder 01")).Checked = true;
                        var types = Field<RadCheckedDropDownList>(screen, "dropDownListDeviceType");
                        ((RadCheckedListDataItem)types.Items.First(i => i.Text == "Cameras")).Checked = true;

                        // Mono's own save dialog: the file name box and its Save button.
                        WhenOpen(f => f.GetType().Name == "DialogForm", dialog =>
                        {
                            // The file name box is taken to be the first editable combo box
                            // anywhere in the dialog.
                            SelfAndDescendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            // The ampersand is removed because it marks the keyboard accelerator
                            // in a button's text.
                            SelfAndDescendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                        });
                        Click(Field<Button>(screen, "buttonExportToExcel"));
                        // The export may finish after the click returns, so the test pumps
                        // messages until the file appears.
                        PumpUntil(() => File.Exists(file), "the report is written");
                    });

                    using (var workbook = new XLWorkbook(file))
                    {
                        var sheet = workbook.Worksheets.First();
                        var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                        // Skip(1) drops the header row. Cell i + 1 is used because worksheet
                        // columns start at 1 while header indexes start at 0.
                        var rows = sheet.RowsUsed().Skip(1)
                            .Select(r => header.Select((h, i) => new { h, v = r.Cell(i + 1).GetString() }).ToDictionary(x => x.h, x => x.v))
                            .ToList();

                        Assert.Equal(cameras, rows.Count);
                        Assert.All(rows, r => Assert.Equal("Recorder 01", r["Recording Server"]));
                        var entrance = rows.Single(r => r["Hardware Name"] == "Entrance");
                        Assert.Equal("10.0.1.11", entrance["IP Address"]);
                        Assert.Equal("True", entrance["Default Live Stream"]);
                        Assert.Equal("pass11", entrance["Password"]);
                        Assert.Equal("1.0", rows.Single(r => r["Hardware Name"] == "Parking")["Firmware"]);
                        Assert.Equal("2.8.0", rows.Single(r => r["Hardware Name"] == "Halo Sensor 1")["Firmware"]);
                        Assert.All(rows, r => Assert.Equal(retention.ToString(), r["Retention (hours)"]));
                        var snapshot = header.IndexOf("Snapshot") + 1;
                        // Each snapshot picture must start in the Snapshot column, one per data
                        // row. With 3 cameras, the sorted rows must be 2, 3 and 4.
                        Assert.Equal(Enumerable.Range(2, cameras), sheet.Pictures.Where(p => p.TopLeftCell.Address.ColumnNumber == snapshot)
                            .Select(p => p.TopLeftCell.Address.RowNumber).OrderBy(n => n));
                    }
                }
            }
            finally
            {
                // File.Delete does not throw when the file is missing, so cleanup also works if
                // the export never wrote it.
                File.Delete(file);
            }
        }
    }
}
