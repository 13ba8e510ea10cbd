/*
 * Builds an Excel workbook with one "Notifications" sheet from a list of notification items. The
 * public CreateReport keeps the workbook and list in fields, then queues the sheet filling on a
 * thread-pool thread and blocks on a ManualResetEvent until that work signals it. The worker
 * writes a styled header row and one row per item, then adds an autofilter, sizes the columns and
 * formats the data area. A failure on the worker makes the caller get null; a failure on a single
 * item only skips that item.
 */
#region

using ClosedXML.Excel;
using log4net;
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace ManagementToolbox.Managers.Report
{
    public class NotificationReport : INotificationReport, IBaseManager
    {
        #region Protected Fields

        protected readonly ILog Logger = LogManager.GetLogger("NotificationReport");

        #endregion Protected Fields

        #region Private Fields

        private ManualResetEvent _resetEvent;
        private XLWorkbook _workbook;
        private List<NotificationItemModel> _notifications;

        #endregion Private Fields

        #region Public Methods

        public XLWorkbook CreateReport(List<NotificationItemModel> notifications)
        {
            try
            {
                Logger.Info("Create report started");

                // A new workbook is made on each call, so every report starts from an empty sheet
                // set.
                _workbook = new XLWorkbook();

                _notifications = notifications;

                // Blocks until the pool work signals; the fields set above are what the worker
                // reads.
                CreateReport();

                Logger.Info("Create report finished");

                return _workbook;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                _resetEvent?.Set();
                // Errors are logged and reported to the caller as a null workbook.
                return null;
            }
        }

        public void Reset()
        {
        }

        #endregion Public Methods

        #region Private Methods

        private void CreateReport()
        {
            // The event starts unsignalled, so WaitOne below blocks until FillWorkSheeet or the
            // catch in the lambda calls Set.
            _resetEvent = new ManualResetEvent(false);
            // A failure on the pool thread ends the report with no workbook and releases the wait.
            var ret = ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    FillWorkSheeet(state);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    _workbook = null;
                    _resetEvent.Set();
                }
            }, 1);
            _resetEvent.WaitOne();
        }

        /// <summary>
        /// The queued state value is ignored; all input comes from the _workbook and _notifications
        /// fields.
        /// </summary>
        private void FillWorkSheeet(object state)
        {
            var ws1 = CreateWorkSheet(_workbook, GetHeaderItems(), "Notifications");

            // Row 1 holds the headers, so data starts at row 2.
            var row = 2;
            foreach (var n in _notifications)
            {
                try
                {
                    // The row number advances before the call, so an item that throws still uses
                    // up its row number; later items go on the rows after it.
                    CreateNotificationRow(ws1, n, row++);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }

            ws1.RangeUsed().SetAutoFilter();
            // After sizing, FormatWorksheetColumns adds 5 to every used column's width.
            var _ = ws1.ColumnsUsed().AdjustToContents();

            FormatWorksheetColumns(ws1);

            _resetEvent?.Set();
        }

        private void CreateNotificationRow(IXLWorksheet workSheet, NotificationItemModel notification, int row)
        {
            lock (workSheet)
            {
                // The columns run A to G, in the same order as GetHeaderItems.
                var currChar = 'A';
                workSheet.Cell(string.Format("{0}{1}", currChar++, row)).Value = notification.SiteName;
                workSheet.Cell(string.Format("{0}{1}", currChar++, row)).Value = EventItemTypeString(notification.ItemType);
                // Taken before currChar advances, so this is column C, the same cell the status
                // text is written to next.
                var statusCell = workSheet.Cell(string.Format("{0}{1}", currChar, row));
                if (notification.StatusString.Equals("Failed", StringComparison.InvariantCultureIgnoreCase))
                    statusCell.Style.Font.FontColor = XLColor.Red;
                workSheet.Cell(string.Format("{0}{1}", currChar++, row)).Value = notification.StatusString;
                workSheet.Cell(string.Format("{0}{1}", currChar++, row)).Value = notification.Name;
                // The UTC time is shown in local time in the "g" short date and time pattern of
                // the current culture.
                workSheet.Cell(string.Format("{0}{1}", currChar++, row)).Value = notification.CreatedDateUtc.ToLocalTime().ToString("g", Application.CurrentCulture);
                workSheet.Cell(string.Format("{0}{1}", currChar++, row)).Value = notification.Address;
                workSheet.Cell(string.Format("{0}{1}", currChar++, row)).Value = notification.ServerName;
            }
        }

        private IXLWorksheet CreateWorkSheet(XLWorkbook workbook, List<string> headerItems, string sheetCaption)
        {
            var ws1 = workbook.Worksheets.Add(sheetCaption);
            // Column letters come from adding to a char, so this only yields valid letters for up
            // to 26 headers (A to Z).
            var currChar = 'A';
            var lastCharUsed = 'A';
            foreach (var item in headerItems)
            {
                lastCharUsed = currChar;
                ws1.Cell($"{currChar++}1").Value = item;
            }

            // With the seven headers, this is A1:G1. An empty list leaves A1:A1.
            var theRow = ws1.Range($"A1:{lastCharUsed}1");
            FormatHeaderRow(theRow);

            return ws1;
        }

        private string EventItemTypeString(NotificationItemModel.EventItemType itemType)
        {
            switch (itemType)
            {
                case NotificationItemModel.EventItemType.Device: return "Device";

                case NotificationItemModel.EventItemType.Server: return "Server";
            }

            // Any other item type is shown as "-".
            return "-";
        }

        private List<string> GetHeaderItems()
        {
            return new List<string>
            {
                "Site",
                "Type",
                "Status",
                "Name",
                "Created",
                "Address",
                "Recording Server",
            };
        }

        private void FormatHeaderRow(IXLRange theRow)
        {
            theRow.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            theRow.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            theRow.Style.Alignment.WrapText = true;
            theRow.Style.Font.Bold = true;
            theRow.Style.Font.FontColor = XLColor.White;
            theRow.Style.Fill.BackgroundColor = XLColor.FromArgb(79, 129, 189);
        }

        private void FormatWorksheetColumns(IXLWorksheet workSheet)
        {
            var lastChar = workSheet.LastColumnUsed().RangeAddress.LastAddress.ColumnLetter;
            // A count of used rows, not the number of the last row. With a header and five data
            // rows the count is 6, giving A2:G6.
            var lastRowUsed = workSheet.RowsUsed().Count();
            var theEntireResultRange = workSheet.Range($"A2:{lastChar}{lastRowUsed}");
            theEntireResultRange.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            theEntireResultRange.Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
            theEntireResultRange.Style.Alignment.WrapText = true;
            foreach (var col in workSheet.ColumnsUsed())
            {
                col.Width += 5;
            }
        }

        #endregion Private Methods
    }
}
