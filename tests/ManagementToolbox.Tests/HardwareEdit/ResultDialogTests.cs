/*
 * Builds a result of three records with one completed and two failed entries. It checks the
 * dialog's summary line, then reads back the exported workbook of the failures.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using ManagementToolbox.Models;
using ManagementToolbox.Views;
using ManagementToolbox.Tests.Support;
using Xunit;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>The result dialog after a bulk write and its export of the failures.</summary>
    public class ResultDialogTests
    {
        [Fact]
        public void FailuresAreCountedAndExportedWithTheirReason()
        {
            // The counts are set directly rather than taken from Results. The summary text "1 of 3
            // completed, 2 failed" comes from them.
            var result = new ResultModel(Guid.NewGuid(), "Main Site", null) { TotalRecords = 3, TotalComplete = 1, TotalFailed = 2 };
            result.Results.Add(new ResultEntryModel { Name = "Lobby", Address = "10.0.1.12", ErrorText = "Delete failed! busy" });
            result.Results.Add(new ResultEntryModel { Name = "Dock", Address = "10.0.2.12", ErrorText = "Delete failed! gone" });
            var file = Path.Combine(Path.GetTempPath(), "hw-result-" + Guid.NewGuid().ToString("N") + ".xlsx");

            try
            {
                WinFormsThread.Run(_ =>
                {
                    using (var dialog = new ResultDialog(result))
                    {
                        Assert.Equal("1 of 3 completed, 2 failed.", ResultDialog.Summary(result));
                        Assert.True(dialog.ExportFailures(file));
                    }
                });

                using (var workbook = new XLWorkbook(file))
                {
                    // Joining each used row with | gives name|address|error text for a failure
                    // row.
                    var rows = workbook.Worksheet(1).RowsUsed().Select(r => string.Join("|", r.Cells().Select(c => c.GetString()))).ToList();
                    // One row starting with the site name plus one row per failure gives three.
                    Assert.Equal(3, rows.Count);
                    Assert.StartsWith("Main Site|", rows[0]);
                    Assert.Contains(rows, r => r.Contains("Lobby|10.0.1.12|Delete failed! busy"));
                }
            }
            finally
            {
                // In finally, so the file goes even on failure. File.Delete does not throw for a
                // missing file.
                File.Delete(file);
            }
        }
    }
}
