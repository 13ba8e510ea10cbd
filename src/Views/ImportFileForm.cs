/*
 * Changes hardware IP addresses on a site from an Excel file keyed by MAC address. The user can
 * first save a template built from the given devices. Validate stores the controller's verdict on
 * the chosen file in _validation, and ShowValidation turns it into a summary that enables Details
 * and Apply. Apply reads the MAC-to-address pairs from that stored validation and matches them
 * against the site's devices. It sends one row per matching hardware to the settings manager and
 * keeps those rows in UpdatedRows, which ShowImport returns after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using TaltaVo.Models;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Imports new IP addresses for hardware from an Excel file: saves a template of the devices,
    /// validates a filled-in file against the site and applies the valid rows.
    /// </summary>
    public class ImportFileForm : Form
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(typeof(ImportFileForm));

        private Guid _siteId;
        private IHardwareSettingsDialogController _controller;
        private List<DeviceModel> _devices = new List<DeviceModel>();
        /// <summary>
        /// Replaced on each validation and read by ShowValidation, Details and Apply, so Apply
        /// always works on the most recent validation.
        /// </summary>
        private ResultModel _validation;

        private Label _infoLabel;
        private Button _templateButton;
        private TextBox _fileTextBox;
        private Button _browseButton;
        private Button _validateButton;
        private Label _resultLabel;
        private Button _detailsButton;
        private Button _applyButton;
        private Button _closeButton;

        #endregion

        #region Constructor

        public ImportFileForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>The rows applied by the last Apply; empty before.</summary>
        public List<IpAddressRowModel> UpdatedRows { get; private set; } = new List<IpAddressRowModel>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the dialog for the site; devices fill the template. Returns the rows applied.
        /// </summary>
        public static List<IpAddressRowModel> ShowImport(IWin32Window owner, Guid siteId, IHardwareSettingsDialogController controller, List<DeviceModel> devices)
        {
            using (var form = new ImportFileForm())
            {
                form.Initialize(siteId, controller, devices);
                form.ShowDialog(owner);
                // Returned however the dialog was closed; the list is empty unless Apply ran.
                return form.UpdatedRows;
            }
        }

        public void Initialize(Guid siteId, IHardwareSettingsDialogController controller, List<DeviceModel> devices)
        {
            _siteId = siteId;
            _controller = controller;
            // A null device list becomes an empty one, so the template can still be requested.
            _devices = devices ?? new List<DeviceModel>();
        }

        /// <summary>Validates the file; the result also says which rows Apply will change.</summary>
        public ResultModel Validate(string filePath)
        {
            // A null result is treated by ShowValidation as a file that could not be read.
            _validation = _controller.Import.ValidateImport(_siteId, filePath);
            return _validation;
        }

        /// <summary>
        /// Changes the address of the hardware of every valid row of the last validation (one row
        /// per hardware with that MAC address on this site) and returns the rows changed.
        /// </summary>
        public List<IpAddressRowModel> Apply()
        {
            // Values must be a list of pairs of MAC address and new address. With no validation,
            // or Values of another type, there are no pairs and no rows.
            var values = _validation?.Values as List<KeyValuePair<string, string>> ?? new List<KeyValuePair<string, string>>();
            var rows = new List<IpAddressRowModel>();
            foreach (var value in values)
            {
                // Compares the separator-free MAC with the key, ignoring case, for example
                // "AA:bb-CC dd:EE:FF" matches "aabbccddeeff". Each hardware gives one row even if
                // it has several devices. Every hardware on the site with that MAC gets the new
                // address.
                var hardware = _controller.Data.Sites[_siteId].Devices
                    .Where(d => StripMac(d.MacAddress).Equals(value.Key, StringComparison.InvariantCultureIgnoreCase))
                    .GroupBy(d => d.HardwareId).Select(g => g.First());
                rows.AddRange(hardware.Select(d => new IpAddressRowModel
                {
                    Id = d.HardwareId,
                    Name = d.HardwareName,
                    ServerId = d.ServerId,
                    ServerName = d.ServerName,
                    MacAddress = d.MacAddress,
                    IpAddress = d.Uri.GetIpAddressFromUri(),
                    UpdatedIpAddress = value.Value,
                    Dirty = true
                }));
            }

            // Called even when no rows matched, with an empty list.
            _controller.HardwreSettings.UpdateIPAddresses(_siteId, rows);
            UpdatedRows = rows;
            return rows;
        }

        #endregion

        #region Helper Methods

        private static string StripMac(string mac)
        {
            // Removes only colons, hyphens and spaces; a null MAC becomes empty and matches only
            // an empty key.
            return (mac ?? string.Empty).Replace(":", "").Replace("-", "").Replace(" ", "");
        }

        private void ShowValidation()
        {
            // Counts the pairs Apply would use; this is 0 when there is no validation or Values is
            // not that list type, which keeps Apply disabled.
            var pairs = (_validation?.Values as List<KeyValuePair<string, string>>)?.Count ?? 0;
            _resultLabel.Text = _validation == null
                ? "The file could not be read."
                : $"{_validation.TotalRecords} rows: {pairs} to apply, {_validation.TotalFailed} invalid, {_validation.TotalInvalid} not found on the site.";
            _detailsButton.Enabled = _validation != null && _validation.Results.Any();
            _applyButton.Enabled = pairs > 0;
        }

        #endregion

        #region Event Handlers

        private void TemplateButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx", FileName = "ImportTemplate.xlsx" })
            {
                // Cancelling the save dialog writes nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // A failure to build or save the template is logged and shown, and the import
                    // dialog stays open.
                    _controller.Import.GetSampleTemplate(_devices).SaveAs(dialog.FileName);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _fileTextBox.Text = dialog.FileName;
                }
            }
        }

        private void ValidateButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Validate(_fileTextBox.Text);
            Cursor = Cursors.Default;
            ShowValidation();
        }

        private void DetailsButton_Click(object sender, EventArgs e)
        {
            // Details is enabled only when the validation has entries, so _validation is not null
            // here.
            _validation.ShowResultDialog(this, _resultLabel.Text, "FailedImport_");
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var rows = Apply();
            Cursor = Cursors.Default;
            // Apply stays disabled after one run until a new validation re-enables it, so the same
            // rows are not sent twice.
            _applyButton.Enabled = false;
            _resultLabel.Text = $"The address of {rows.Count} hardware was changed.";
            // Setting DialogResult closes the modal dialog, and ShowImport then returns
            // UpdatedRows.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Details and Apply start disabled until a validation enables them. Close has no
        /// DialogResult of its own but is also the Escape button.
        /// </summary>
        private void InitializeComponent()
        {
            _infoLabel = new Label();
            _templateButton = new Button();
            _fileTextBox = new TextBox();
            _browseButton = new Button();
            _validateButton = new Button();
            _resultLabel = new Label();
            _detailsButton = new Button();
            _applyButton = new Button();
            _closeButton = new Button();
            SuspendLayout();

            _infoLabel.Text = "Fill in the new IP address beside each MAC address of the template, then validate and apply the file.";
            _infoLabel.Location = new Point(12, 10);
            _infoLabel.Size = new Size(416, 34);

            _templateButton.Text = "Save template...";
            _templateButton.Location = new Point(12, 48);
            _templateButton.Size = new Size(130, 26);
            _templateButton.Click += TemplateButton_Click;

            _fileTextBox.Location = new Point(12, 86);
            _fileTextBox.Size = new Size(320, 23);

            _browseButton.Text = "Browse...";
            _browseButton.Location = new Point(338, 84);
            _browseButton.Size = new Size(90, 26);
            _browseButton.Click += BrowseButton_Click;

            _validateButton.Text = "Validate";
            _validateButton.Location = new Point(12, 118);
            _validateButton.Size = new Size(90, 26);
            _validateButton.Click += ValidateButton_Click;

            _resultLabel.Location = new Point(12, 152);
            _resultLabel.Size = new Size(416, 36);

            _detailsButton.Text = "Details...";
            _detailsButton.Location = new Point(12, 196);
            _detailsButton.Size = new Size(90, 26);
            _detailsButton.Enabled = false;
            _detailsButton.Click += DetailsButton_Click;

            _applyButton.Text = "Apply";
            _applyButton.Location = new Point(242, 196);
            _applyButton.Size = new Size(90, 26);
            _applyButton.Enabled = false;
            _applyButton.Click += ApplyButton_Click;

            _closeButton.Text = "Close";
            _closeButton.Location = new Point(338, 196);
            _closeButton.Size = new Size(90, 26);
            _closeButton.Click += (sender, e) => Close();

            CancelButton = _closeButton;
            BackColor = Color.White;
            ClientSize = new Size(440, 234);
            Controls.AddRange(new Control[] { _infoLabel, _templateButton, _fileTextBox, _browseButton, _validateButton, _resultLabel, _detailsButton, _applyButton, _closeButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import IP addresses";
            ResumeLayout(false);
        }

        #endregion
    }
}
