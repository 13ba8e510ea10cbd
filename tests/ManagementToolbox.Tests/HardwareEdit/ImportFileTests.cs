/*
 * Tests the Excel import of new IP addresses on a hardware site fixture. The first test builds the
 * template for two devices and edits it to hold one good change, one out-of-range address and one
 * unknown MAC. It saves the workbook to a per-instance temp file, then validates and applies it
 * through the import form on the WinForms thread. Finally it reads the address back from the
 * store. The second test feeds a workbook without the expected columns. Dispose removes the temp
 * file and then the site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using ManagementToolbox.Views;
using SiteStore;
using ManagementToolbox.Tests.Support;
using Xunit;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>The Excel import of new IP addresses: template, validation, apply.</summary>
    [Collection("SiteStore")]
    public class ImportFileTests : IDisposable
    {
        private readonly HardwareSite _site = new HardwareSite();
        /// <summary>
        /// The "N" Guid format gives 32 hex digits without dashes, so each test instance writes its
        /// own file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "hw-import-" + Guid.NewGuid().ToString("N") + ".xlsx");

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so a test that failed before
            // saving still disposes the site.
            File.Delete(_file);
            _site.Dispose();
        }

        [Fact]
        public void FilledTemplateChangesTheAddressAndReportsBadRows()
        {
            var entrance = _site.Devices.First(d => d.HardwareName == "Entrance");
            var lobby = _site.Devices.First(d => d.HardwareName == "Lobby");
            // The template has a header row, then one row per given device in list order: A holds
            // the MAC and B the current address, so row 2 is Entrance and row 3 is Lobby.
            var template = _site.SettingsDialog.Import.GetSampleTemplate(new List<TaltaVo.Models.DeviceModel> { entrance, lobby });
            var sheet = template.Worksheet(1);
            Assert.Equal("MAC Address", sheet.Cell("A1").GetString());
            Assert.Equal("10.0.1.11", sheet.Cell("B2").GetString());

            // Row 2 gets a valid new address, row 3 an octet above 255, and row 4 a new row whose
            // MAC matches no device.
            sheet.Cell("B2").Value = "10.0.9.11";
            sheet.Cell("B3").Value = "300.1.2.3";
            sheet.Cell("A4").Value = "00:11:22:33:44:55";
            sheet.Cell("B4").Value = "10.0.9.99";
            template.SaveAs(_file);

            WinFormsThread.Run(_ =>
            {
                using (var form = new ImportFileForm())
                {
                    form.Initialize(_site.SiteId, _site.SettingsDialog, _site.Devices);
                    var result = form.Validate(_file);

                    // Three data rows are read. The two bad rows give one failed and one invalid
                    // count, leaving only row 2 to apply.
                    Assert.Equal(3, result.TotalRecords);
                    Assert.Equal(1, result.TotalFailed);
                    Assert.Equal(1, result.TotalInvalid);
                    Assert.Contains(result.Results, r => r.ErrorText.Contains("'300.1.2.3'"));
                    Assert.Contains(result.Results, r => r.ErrorText.Contains("'00:11:22:33:44:55'"));

                    var applied = form.Apply();
                    Assert.Equal("Entrance", Assert.Single(applied).Name);
                }
            });

            var address = Store.Read(d => d.SiteById(_site.SiteId).AllHardware.First(h => h.Name == "Entrance").Address);
            Assert.Equal("http://10.0.9.11/", address);

            // A row left without an address does not hand the next row's address to its MAC.
            sheet.Cell("B3").Clear();
            template.SaveAs(_file);
            // Values is cast to a list of MAC/address pairs. With B3 empty, only Entrance's pair
            // survives: Lobby gets nothing, and row 4's unknown MAC yields no pair.
            Assert.Equal("10.0.9.11", Assert.Single((List<KeyValuePair<string, string>>)_site.SettingsDialog.Import.ValidateImport(_site.SiteId, _file).Values).Value);
        }

        [Fact]
        public void FileWithoutTheColumnsIsRejected()
        {
            using (var workbook = new XLWorkbook())
            {
                // The only header is "Address" in A1, with no MAC column.
                workbook.Worksheets.Add("Sheet1").Cell("A1").Value = "Address";
                workbook.SaveAs(_file);
            }

            var result = _site.SettingsDialog.Import.ValidateImport(_site.SiteId, _file);
            // Such a file counts two failures and yields no values at all.
            Assert.Equal(2, result.TotalFailed);
            Assert.Null(result.Values);
        }
    }
}
