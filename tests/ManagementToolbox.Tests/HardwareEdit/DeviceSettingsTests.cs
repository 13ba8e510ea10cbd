/*
 * Loads the site's hardware into a listing on the UI thread, ticks five hardware nodes and opens
 * the device settings dialog through the reset-settings handler. The dialog handler filters to
 * FPS, selects video stream 1 of the two sensors, applies 10, exports and saves. The test then
 * waits for the saved result. Afterwards the store and the exported workbook show the new rate on
 * those two rows only.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ManagementToolbox.Components;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Extensions;
using ManagementToolbox.Views;
using SiteStore;
using TaltaVo.Models.Enum;
using Telerik.WinControls.UI;
using Xunit;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>Bulk edit of stream settings in the device settings dialog.</summary>
    [Collection("SiteStore")]
    public class DeviceSettingsTests : IDisposable
    {
        /// <summary>
        /// The two hardware whose rows get the new rate. The other three ticked hardware are loaded
        /// into the dialog but left unchanged.
        /// </summary>
        private static readonly string[] Halos = { "Halo Sensor 1", "Halo Sensor 2" };
        private readonly HardwareSite _site = new HardwareSite();

        public void Dispose() => _site.Dispose();

        [Fact]
        public void BulkFrameRateChangeOfSeveralHardwareIsSavedAndExported()
        {
            var file = Path.Combine(Path.GetTempPath(), $"j20-{Guid.NewGuid():N}.xlsx");
            DeviceSettingsForm form = null;
            Run(window =>
            {
                var listing = new HardwareListing { Dock = DockStyle.Fill };
                window.Controls.Add(listing);
                var loaded = false;
                // Subscribed before the load starts, so a fast completion is not missed.
                listing.TaskWorker.TaskComplete += (s, e) => loaded = true;
                Call(listing, "LoadHardware", _site.SiteId, _site.Controller);
                PumpUntil(() => loaded, "the hardware is loaded");
                // Only Hardware-type nodes count, so five nodes are ticked: the two sensors plus
                // Entrance, Lobby and Dock.
                foreach (var node in Field<RadTreeView>(listing, "hardwareTreeView").FlattenTree()
                             .Where(n => n.Type == NodeType.Hardware && Halos.Concat(new[] { "Entrance", "Lobby", "Dock" }).Contains(n.Text)))
                    node.Checked = true;

                // Registered before the reset click, so the handler is in place when the dialog
                // shows.
                WhenOpen(f => f is DeviceSettingsForm, f =>
                {
                    form = (DeviceSettingsForm)f;
                    var filter = Field<ComboBox>(form, "ddbDataStreamSelectionFilter");
                    filter.SelectedIndex = filter.FindStringExact("FPS");
                    foreach (var row in form.VisibleRows(0).Where(r => Halos.Contains(r.Row.Name) && r.Row.StreamName == "Video stream 1"))
                        row.Row.Selected = true;
                    Field<ComboBox>(form, "cbDataStreamSelectionAll").Text = "10";
                    Click(Field<Button>(form, "btnDataStreamsApply"));
                    // Exported after Apply and before Save, so the sheet's sixth column holds the
                    // pending 10 for the two sensor rows.
                    form.ExportSettings(file);
                    Click(Field<Button>(form, "btnSave"));
                });
                Call(listing, "ResetSettings_Click", null, EventArgs.Empty);
                PumpUntil(() => form != null, "the device settings form opens", 30);
                PumpUntil(() => form.Result != null, "the settings are saved", 30);
            });

            Assert.Equal(2, form.Result.TotalComplete);
            foreach (var halo in Halos)
            {
                Assert.Equal("10", Store.Read(d => d.SiteById(_site.SiteId).AllHardware.Single(h => h.Name == halo).Devices[0].SettingGroups[0].Properties["0/FPS/fps"]));
            }

            using (var workbook = new XLWorkbook(file))
            {
                // As the assertions read them, column 2 holds the hardware name, 3 the stream, 4
                // the setting, 5 the current value and 6 the new one.
                var rows = workbook.Worksheet(1).RowsUsed().Where(r => r.Cell(4).GetString() == "FPS" && r.Cell(3).GetString() == "Video stream 1").ToList();
                Assert.Equal(new[] { "10", "10" }, rows.Where(r => Halos.Contains(r.Cell(2).GetString())).Select(r => r.Cell(6).GetString()));
                Assert.Contains(rows, r => r.Cell(2).GetString() == "Lobby" && r.Cell(5).GetString() == "25" && r.Cell(6).GetString() == "");
            }
            File.Delete(file);
        }
    }
}
