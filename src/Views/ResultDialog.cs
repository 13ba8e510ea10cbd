/*
 * Shows the outcome of a bulk operation: a summary line and a read-only grid of its entries, with
 * export of those entries to an Excel file. The constructor checks the result, builds the
 * controls, then sets title, message and grid; export is enabled only when entries exist.
 * ExportButton_Click asks for a path and calls ExportFailures, which supplies default columns when
 * none were chosen and hands the result to ResultDialogReport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Models;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Shows the outcome of a bulk write (counts and the failed items) and exports the failures
    /// to an Excel file through ResultDialogReport.
    /// </summary>
    public class ResultDialog : Form
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(typeof(ResultDialog));

        private readonly ResultModel _result;
        /// <summary>
        /// Prefix to which a timestamp and ".xlsx" are appended.
        /// </summary>
        private readonly string _exportFileName;

        private Label _messageLabel;
        private DataGridView _grid;
        private Button _exportButton;
        private Button _closeButton;

        #endregion

        #region Constructor

        /// <summary>
        /// message replaces the counts line; exportFileName starts the proposed file name.
        /// </summary>
        public ResultDialog(ResultModel result, string message = null, string exportFileName = null)
        {
            _result = result ?? throw new ArgumentNullException(nameof(result));
            // A null or empty prefix becomes "Failed_".
            _exportFileName = string.IsNullOrEmpty(exportFileName) ? "Failed_" : exportFileName;
            // Must run before the lines below use the controls.
            InitializeComponent();

            Text = string.IsNullOrEmpty(result.SiteName) ? "Results" : "Results - " + result.SiteName;
            // Only null falls back to the summary; an empty message shows an empty label.
            _messageLabel.Text = message ?? Summary(result);
            FillGrid();
            // With no entries there is nothing to export.
            _exportButton.Enabled = result.Results.Any();
        }

        #endregion

        #region Public Methods

        /// <summary>The counts line: done, failed and invalid out of the total.</summary>
        public static string Summary(ResultModel result)
        {
            // For example "8 of 10 completed, 1 failed".
            var text = $"{result.TotalComplete} of {result.TotalRecords} completed, {result.TotalFailed} failed";
            // The invalid count appears only above zero: "8 of 10 completed, 1 failed, 1 invalid."
            return result.TotalInvalid > 0 ? text + $", {result.TotalInvalid} invalid." : text + ".";
        }

        /// <summary>
        /// Writes the failures to an Excel file; false when the report could not be built or saved.
        /// </summary>
        public bool ExportFailures(string filePath)
        {
            try
            {
                // Without chosen columns the report would leave out the reason of each failure.
                if (!_result.ColumnPropertyPairs.Any())
                {
                    // Stored on the result itself, so later exports reuse these columns.
                    _result.ColumnPropertyPairs = ExportColumns(_result);
                }

                var workbook = new ResultDialogReport().Process(_result);
                // No workbook means nothing is saved and the caller sees false.
                if (workbook == null) return false;
                // Save errors, such as a locked file, are caught below and also give false.
                workbook.SaveAs(filePath);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Keys are header texts and values the entry property names, matching the fields FillGrid
        /// shows.
        /// </summary>
        private static List<KeyValuePair<string, string>> ExportColumns(ResultModel result)
        {
            var columns = new List<KeyValuePair<string, string>>();
            // The grouping column comes first, and only when a grouping name is set.
            if (!string.IsNullOrEmpty(result.GroupingColumnName))
            {
                columns.Add(new KeyValuePair<string, string>(result.GroupingColumnName, "GroupingName"));
            }

            columns.Add(new KeyValuePair<string, string>(Properties.Resources.ExportDevice, "Name"));
            columns.Add(new KeyValuePair<string, string>(Properties.Resources.ExportIpAddress, "Address"));
            columns.Add(new KeyValuePair<string, string>("Error", "ErrorText"));
            return columns;
        }

        private void FillGrid()
        {
            _grid.Columns.Add("Name", "Name");
            _grid.Columns.Add("Address", "Address");
            _grid.Columns.Add("Group", string.IsNullOrEmpty(_result.GroupingColumnName) ? "Group" : _result.GroupingColumnName);
            _grid.Columns.Add("Error", "Error");
            _grid.Columns["Error"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Shown when rows are grouped or a grouping name is set.
            _grid.Columns["Group"].Visible = _result.GroupRows || !string.IsNullOrEmpty(_result.GroupingColumnName);

            foreach (var entry in _result.Results)
            {
                // Values follow the four columns added above, in the same order.
                _grid.Rows.Add(entry.Name, entry.Address, entry.GroupingName, entry.ErrorText);
            }
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                // Proposed name is the prefix plus local time as yyyyMMdd_HHmmss, then ".xlsx".
                dialog.FileName = _exportFileName + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                // A message appears only on failure; a successful export is silent.
                if (!ExportFailures(dialog.FileName))
                {
                    MessageBox.Show(this, "The failures could not be exported.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// The grid starts at 40 so it sits below the 36-high docked label; Close is both accept
        /// and cancel button, so Enter or Esc closes with OK.
        /// </summary>
        private void InitializeComponent()
        {
            _messageLabel = new Label();
            _grid = new DataGridView();
            _exportButton = new Button();
            _closeButton = new Button();
            SuspendLayout();

            _messageLabel.Dock = DockStyle.Top;
            _messageLabel.Height = 36;
            _messageLabel.Padding = new Padding(8, 8, 8, 0);
            _messageLabel.Font = new Font("Segoe UI", 9.75F);

            _grid.Location = new Point(8, 40);
            _grid.Size = new Size(584, 262);
            _grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.BackgroundColor = Color.White;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            _exportButton.Text = "Export failures";
            _exportButton.Location = new Point(386, 312);
            _exportButton.Size = new Size(110, 26);
            _exportButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _exportButton.Click += ExportButton_Click;

            _closeButton.Text = "Close";
            _closeButton.Location = new Point(502, 312);
            _closeButton.Size = new Size(90, 26);
            _closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _closeButton.DialogResult = DialogResult.OK;

            AcceptButton = _closeButton;
            CancelButton = _closeButton;
            BackColor = Color.White;
            ClientSize = new Size(600, 346);
            Controls.Add(_grid);
            Controls.Add(_messageLabel);
            Controls.Add(_exportButton);
            Controls.Add(_closeButton);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
