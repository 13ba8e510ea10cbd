/*
 * Builds a ClosedXML workbook with one report sheet from a ResultModel. Process creates the sheet
 * and its styled header row, then HandleModels fills the data rows. In snapshot mode, each
 * DeviceModel is exported on its own thread-pool work item, which waits for a camera snapshot and
 * writes a row with an embedded picture. Otherwise, each ResultEntryModel becomes a row of
 * property values chosen by ColumnPropertyPairs. A ManualResetEvent keeps Process blocked until
 * the rows are written, and only then are alignment and row heights applied. Per-run state lives
 * in fields that Process and HandleModels reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using TaltaVo.Models;
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;
using log4net;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Report;
using ManagementToolbox.Providers;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Managers.Report {
    public class ResultDialogReport : IResultDialogReport {
        protected readonly ILog Logger = LogManager.GetLogger ( System.Reflection.MethodBase.GetCurrentMethod ().DeclaringType );

        /// <summary>
        /// Set once every row has been written; also set from Process's catch block.
        /// </summary>
        private ManualResetEvent _manualResetEvent;
        /// <summary>
        /// Snapshot work items still outstanding; the item that brings it to zero sets the reset
        /// event.
        /// </summary>
        private int              _count           = 0;
        private int              _deviceCount;
        /// <summary>
        /// Last row number handed out. It starts at 1 for the header, and each work item takes the
        /// next value atomically. Rows 2, 3, ... therefore go to items in the order they start
        /// running, not in list order.
        /// </summary>
        private int              _globalCount     = 0;
        private List<DeviceModel> _models         = null;
        private XLWorkbook                     _excel;
        private IXLWorksheet                   _worksheet;
        private ResultModel _results;

        public ResultDialogReport () { }

        /// <summary>
        /// Returns the filled workbook, or logs and returns null if any step throws. The sheet must
        /// exist before HandleModels writes rows, and formatting runs afterwards so that it sees
        /// the final used range.
        /// </summary>
        public XLWorkbook Process ( ResultModel result ) {
            try {
                _results = result;
                var excel = new XLWorkbook (); {
                    // Row 1 is the header, so the first Interlocked.Increment yields row 2.
                    _globalCount = 1;
                    _excel       = excel;
                }

                if ( result.ShowSnapshot ) {
                    List<string> columns = new List<string> {
                                                                 ManagementToolbox.Properties.Resources.ExportSiteName ,
                                                                 ManagementToolbox.Properties.Resources.ExportRecordingServer ,
                                                                 ManagementToolbox.Properties.Resources.ExportModel ,
                                                                 ManagementToolbox.Properties.Resources.ExportHardware ,
                                                                 ManagementToolbox.Properties.Resources.ExportDevice ,
                                                                 ManagementToolbox.Properties.Resources.ExportIpAddress ,
                                                                 ManagementToolbox.Properties.Resources.ExportMacAddress ,
                                                                 ManagementToolbox.Properties.Resources.ExportSnapShot
                                                             };
                    // Fixed eight-column header A to H; WriteRow puts text in A to G and anchors
                    // the picture in H.
                    _worksheet = AddSnapshotWorksheet ( _excel , columns , ManagementToolbox.Properties.Resources.ReportTitle );
                }
                else {
                    // AddWorksheet assigns _worksheet itself, so its return value is not needed
                    // here.
                    AddWorksheet ( _excel , result.ColumnPropertyPairs , ManagementToolbox.Properties.Resources.ReportTitle );
                }

                HandleModels ();
                FormatHeader ();
                var usedColumns = _worksheet.ColumnsUsed ().AdjustToContents ();
                AdjustSnapshotRowHeight ();
                return _excel;
            }
            catch ( Exception e ) {
                Logger.Fatal ( e );
                _manualResetEvent?.Set ();
                return null;
            }
        }

        public void Reset () { }

        /// <summary>
        /// In snapshot mode, Values must be a List&lt;DeviceModel&gt;. With zero devices, no event
        /// is created and nothing waits. In the other mode, rows are written on this thread and the
        /// event is set before WaitOne, so the wait returns at once.
        /// </summary>
        private void HandleModels () {
            if ( _results.ShowSnapshot ) {
                _models      = _results.Values as List<DeviceModel>;
                // _count starts at the device count, and each work item decrements it once in its
                // finally block.
                _deviceCount = _models.Count;
                _count       = _deviceCount;
                if ( _count > 0 ) {
                    _manualResetEvent = new ManualResetEvent ( false );
                    for ( var i = 0 ; i < _deviceCount ; i++ ) {
                        // The loop index is passed as state so each work item picks its own device
                        // from _models.
                        var workItem = ThreadPool.QueueUserWorkItem ( ExportCommandProcess , i );
                    }

                    var handle = _manualResetEvent.WaitOne ();
                }
            }
            else {
                _manualResetEvent = new ManualResetEvent ( false );
                ExportLogicCommandProcess ();
                _manualResetEvent.WaitOne ();
            }
        }

        /// <summary>
        /// Runs on a pool thread, once per device. The finally block decrements _count even when
        /// the export throws, so Process still wakes. A failed item keeps its row number and writes
        /// nothing to it.
        /// </summary>
        private void ExportCommandProcess ( Object stateInfo ) {
            try {
                int          index  = (int) stateInfo;
                DeviceModel  model  = _models[ index ];
                int          result = Interlocked.Increment ( ref _globalCount );
                ExportItem ( model , result );
            }
            catch ( Exception e ) {
                Logger.Fatal ( e );
            }
            finally {
                if ( Interlocked.Decrement ( ref _count ) == 0 ) {
                    _manualResetEvent?.Set ();
                }
            }
        }

        /// <summary>
        /// Writes one row per result entry, in order, from row 2 down, then signals the event.
        /// </summary>
        private void ExportLogicCommandProcess () {
            int count = 2;
            foreach ( ResultEntryModel model in _results.Results ) {
                WriteLogicRow ( model , count );
                count++;
            }
            _manualResetEvent?.Set ();
        }

        /// <summary>
        /// Copies device fields and the site name into a CameraExportModel, then starts the
        /// snapshot provider. This pool thread blocks on workFinished until the provider signals,
        /// so WriteRow reads the model only after that.
        /// </summary>
        private void ExportItem ( DeviceModel model , int rowIndex ) {
            CameraExportModel exportModel = new CameraExportModel ();
            exportModel.SiteName         = _results.SiteName;
            exportModel.RecordingServerName = model.ServerName;
            exportModel.ModelName        = model.ModelName;
            exportModel.HardwareName     = model.HardwareName;
            exportModel.DeviceName       = model.Name;
            exportModel.IpAddress        = model.Uri.GetIpAddressFromUri ();
            exportModel.MacAddress       = model.MacAddress;
            AutoResetEvent workFinished = new AutoResetEvent ( false );
            var            snapshot     = new CameraSnapshotProvider ( workFinished , exportModel , model , _results.Settings );
            lock ( exportModel ) {
                snapshot.GenerateSnapshot ();
            }

            workFinished.WaitOne ();
            WriteRow ( exportModel , rowIndex );
        }

        /// <summary>
        /// Column A gets the site name, and each ColumnPropertyPairs entry fills the next column by
        /// reading the property named by its Value. With the default pairs, row 2 gets the site in
        /// A, then Status, Name, ModelName and HardwareName in B to E, matching the header
        /// AddWorksheet writes.
        /// </summary>
        private void WriteLogicRow ( ResultEntryModel model , int rowIndex ) {
            try {
                char rowName = 'A';

                _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value = _results.SiteName;
                foreach ( var values in _results.ColumnPropertyPairs ) {
                    _worksheet.Cell ( $"{rowName}{rowIndex}" ).Value = model.GetPropValue ( values.Value );
                    //need a special case for this
                    if ( values.Key.Trim () == ManagementToolbox.Properties.Resources.StatusOption ) {
                        _worksheet.Cell ( $"{rowName}{rowIndex}" ).Style.Font.FontColor = XLColor.Red;
                    }

                    rowName++;
                }
            }
            catch ( Exception e ) {
                Console.WriteLine ( e );
                throw;
            }
        }

        /// <summary>
        /// Called from many pool threads at once; the lock on _worksheet serialises all writes to
        /// the sheet. Errors are logged, not rethrown, so one bad row does not stop the others.
        /// </summary>
        private void WriteRow ( CameraExportModel model , int rowIndex ) {
            try {
                char rowName = 'A';
                lock ( _worksheet ) {
                    _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value =
                        model.SiteName;
                    _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value =
                        model.RecordingServerName;
                    _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value =
                        model.ModelName;
                    _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value =
                        model.HardwareName;
                    _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value =
                        model.DeviceName;
                    _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value =
                        model.IpAddress;
                    _worksheet.Cell ( String.Format ( "{0}{1}" , rowName++ , rowIndex ) ).Value =
                        model.MacAddress;
                    // Column H of this row is both the start and end anchor of the picture.
                    var address = _worksheet.Cell ( String.Format ( "{0}{1}" , rowName , rowIndex ) );

                    // A non-empty Image is added as a picture spanning offsets (0,0) to (800,600)
                    // from the cell. Otherwise the bundled no-video image is added at (0,0) to
                    // (200,150). MoveAndSize makes the picture follow the cell when it moves or
                    // resizes.
                    if ( !String.IsNullOrEmpty ( model.Image ) ) {
                        var picture = _worksheet.AddPicture ( model.Image )
                                                .MoveTo ( address ,
                                                          new Point ( 0 , 0 ) ,
                                                          address ,
                                                          new Point ( 800 , 600 ) )
                                                .WithPlacement ( XLPicturePlacement.MoveAndSize );
                    }
                    else {
                        var picture = _worksheet.AddPicture ( ManagementToolbox.Properties.Resources.no_video_sm )
                                                .MoveTo ( address ,
                                                          new Point ( 0 , 0 ) ,
                                                          address ,
                                                          new Point ( 200 , 150 ) )
                                                .WithPlacement ( XLPicturePlacement.MoveAndSize );
                    }
                }
            }
            catch ( Exception e ) {
                Logger.Error ( e );
            }
        }

        /// <summary>
        /// Writes one header cell per column from A1 rightwards and styles A1 through the last
        /// column written; for the eight snapshot columns, that is A1:H1.
        /// </summary>
        private IXLWorksheet AddSnapshotWorksheet ( XLWorkbook workbook , List<string> columns , string sheetname ) {
            var sheet = workbook.Worksheets.Add ( sheetname );
            char columnLetter = 'A';
            char lastColumn   = 'A';
            foreach ( string column in columns ) {
                lastColumn = columnLetter;
                sheet.Cell ( String.Format ( "{0}1" , columnLetter++ ) ).Value = column;
            }

            var range = sheet.Range ( String.Format ( "A1:{0}1" , lastColumn ) );
            FormatRange ( range );
            return sheet;
        }

        /// <summary>
        /// An empty column list is replaced by the defaults, which are also stored on _results so
        /// that WriteLogicRow reads the same pairs. A1 holds the site name and the keys follow from
        /// B, so with the four default pairs the styled header is A1:E1.
        /// </summary>
        private IXLWorksheet AddWorksheet ( XLWorkbook workbook , List<KeyValuePair<string , string>> columns , string sheetname ) {
            _worksheet = workbook.Worksheets.Add ( sheetname );
            //build columns from propertyarray
            if ( !columns.Any () ) {
                columns = BuildDefaultColumns ();
            }

            char columnLetter = 'A';
            char lastColumn   = 'A';
            _worksheet.Cell ( String.Format ( "{0}1" , columnLetter++ ) ).Value = _results.SiteName; //firstcolumn always sites
            //Parse out Column names and ignore the rest, will help support multiple categories
            foreach ( var column in columns ) {
                lastColumn = columnLetter;
                _worksheet.Cell ( String.Format ( "{0}1" , columnLetter++ ) ).Value = column.Key;
            }

            var range = _worksheet.Range ( String.Format ( "A1:{0}1" , lastColumn ) );
            FormatRange ( range );
            return _worksheet;
        }

        private void FormatRange ( IXLRange range ) {
            range.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            range.Style.Alignment.Vertical   = XLAlignmentVerticalValues.Center;
            range.Style.Alignment.WrapText   = true;
            range.Style.Font.Bold            = true;
            range.Style.Font.FontColor       = XLColor.White;
            range.Style.Fill.BackgroundColor = XLColor.FromArgb ( 79 , 129 , 189 );
        }

        private List<KeyValuePair<string , string>> BuildDefaultColumns () {
            // Overwrites the result's pairs; each Key is header text and each Value is a property
            // name read by GetPropValue.
            _results.ColumnPropertyPairs = new List<KeyValuePair<string , string>> ();
            // Header text is the grouping column name followed by "Site", and the column shows the
            // Status property.
            _results.ColumnPropertyPairs.Add ( new KeyValuePair<string , string> ( _results.GroupingColumnName + "Site" , "Status" ) );
            _results.ColumnPropertyPairs.Add
                ( new KeyValuePair<string , string> ( ManagementToolbox.Properties.Resources.ExportDevice , "Name" ) );
            _results.ColumnPropertyPairs.Add
                ( new KeyValuePair<string , string> ( ManagementToolbox.Properties.Resources.ExportModel , "ModelName" ) );
            _results.ColumnPropertyPairs.Add
                ( new KeyValuePair<string , string> ( ManagementToolbox.Properties.Resources.ExportHardware , "HardwareName" ) );

            return _results.ColumnPropertyPairs;
        }

        public void AdjustSnapshotRowHeight () {
            int count = 1;
            foreach ( var worksheetRow in _worksheet.RowsUsed () ) {
                if ( count == 1 ) {
                    count++;
                    continue;
                }

                string usedcolumn = "I";
                string using_name = usedcolumn + count;
                var value = _worksheet.Cell ( using_name ).Value;
                if ( String.IsNullOrEmpty ( value.ToString () ) ) {
                    _worksheet.Columns ( usedcolumn ).Width = 30;
                    worksheetRow.Height                  = 100;
                }

                count++;
            }
        }

        /// <summary>
        /// Left/top-aligns and wraps everything from A1 to the last used column. The number of used
        /// rows serves as the last row number, which assumes used rows start at 1 without gaps.
        /// Because it runs after FormatRange, the header row also ends up left-aligned instead of
        /// centred.
        /// </summary>
        private void FormatHeader () {
            var    lastUsedColumn = _worksheet.LastColumnUsed ().RangeAddress.LastAddress.ColumnLetter;
            var    lastRowUsed    = _worksheet.RowsUsed ().Count ();
            string cellname       = "A1:" + lastUsedColumn +  lastRowUsed;
            var    range          = _worksheet.Range ( cellname );
            range.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            range.Style.Alignment.Vertical   = XLAlignmentVerticalValues.Top;
            range.Style.Alignment.WrapText   = true;
        }
    }

}
