using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ManagementToolbox.Controllers.Report;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Reports
{
    /// <summary>
    /// J26: the camera report screen exports the cameras of the chosen recording server, with their
    /// passwords, to an .xlsx file that is read back.
    /// </summary>
    [Collection("SiteStore")]
    public class CameraReportTests
    {
        [Fact]
        public void ExportListsTheCamerasOfTheChosenServerWithPrimaryStreamAndPassword()
        {
            var file = Path.Combine(Path.GetTempPath(), "camera-report-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                using (var site = new SiteFixture())
                {
                    site.LoadDevices();
                    var recorder01 = site.Site.Servers.Single(s => s.Name == "Recorder 01");
                    var cameras = site.Site.Devices.Count(d => d.ServerId == recorder01.Id && d.Type == "CAMERA");

                    Run(host =>
                    {
                        var screen = new CameraReport { Dock = DockStyle.Fill };
                        host.Controls.Add(screen);
                        screen.Initialize(site.SiteId, site.Get<ICameraReportController>());

                        Field<CheckBox>(screen, "checkBoxOption5").Checked = true;
                        var servers = Field<RadCheckedDropDownList>(screen, "comboxBoxRecorderToDisplay");
                        ((RadCheckedListDataItem)servers.Items.First(i => i.Text == "Recorder 01")).Checked = true;
                        var types = Field<RadCheckedDropDownList>(screen, "dropDownListDeviceType");
                        ((RadCheckedListDataItem)types.Items.First(i => i.Text == "Cameras")).Checked = true;

                        // Mono's own save dialog: the file name box and its Save button.
                        WhenOpen(f => f.GetType().Name == "DialogForm", dialog =>
                        {
                            SelfAndDescendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            SelfAndDescendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                        });
                        Click(Field<Button>(screen, "buttonExportToExcel"));
                        PumpUntil(() => File.Exists(file), "the report is written");
                    });

                    using (var workbook = new XLWorkbook(file))
                    {
                        var sheet = workbook.Worksheets.First();
                        var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                        var rows = sheet.RowsUsed().Skip(1)
                            .Select(r => header.Select((h, i) => new { h, v = r.Cell(i + 1).GetString() }).ToDictionary(x => x.h, x => x.v))
                            .ToList();

                        Assert.Equal(cameras, rows.Count);
                        Assert.All(rows, r => Assert.Equal("Recorder 01", r["Recording Server"]));
                        var entrance = rows.Single(r => r["Hardware Name"] == "Entrance");
                        Assert.Equal("10.0.1.11", entrance["IP Address"]);
                        Assert.Equal("True", entrance["Default Live Stream"]);
                        Assert.Equal("pass11", entrance["Password"]);
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
