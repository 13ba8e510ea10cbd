/*
 * Lets the user confirm and then delete the hardware behind a set of devices, reducing the devices
 * to one entry per hardware. ShowDelete calls Initialize, which fills the list, and then shows the
 * dialog modally. The Delete button runs Delete on a BackgroundWorker. Delete looks up each
 * hardware on its recording server, hands the found ones to the delete manager in one call, and
 * adds the ones not found as failures. When the worker finishes, the form stores Result and shows
 * any entries in the result dialog. It closes with OK only if at least one hardware was deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using TaltaVo.Models;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Confirms the deletion of the chosen hardware, deletes it from its recording servers through
    /// IDeleteHardwareManager and shows the failures in the result dialog.
    /// </summary>
    public class HardwareDeleteForm : Form
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(typeof(HardwareDeleteForm));

        /// <summary>
        /// Set by Initialize and read by Delete on the worker thread, so Initialize must run before
        /// the Delete button is used.
        /// </summary>
        private Guid _siteId;
        private IHardwareController _controller;
        private List<DeviceModel> _hardware = new List<DeviceModel>();

        private Label _messageLabel;
        private ListBox _hardwareList;
        private Label _progressLabel;
        private Button _deleteButton;
        private Button _cancelButton;

        #endregion

        #region Constructor

        public HardwareDeleteForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>Outcome of the deletion; null until it has run.</summary>
        public ResultModel Result { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the dialog for the hardware of the devices; returns the result when some hardware
        /// was deleted, otherwise null.
        /// </summary>
        public static ResultModel ShowDelete(IWin32Window owner, Guid siteId, IHardwareController controller, IEnumerable<DeviceModel> devices)
        {
            using (var form = new HardwareDeleteForm())
            {
                form.Initialize(siteId, controller, devices);
                return form.ShowDialog(owner) == DialogResult.OK ? form.Result : null;
            }
        }

        /// <summary>
        /// Lists the hardware of the given devices (one line per hardware) for confirmation.
        /// </summary>
        public void Initialize(Guid siteId, IHardwareController controller, IEnumerable<DeviceModel> devices)
        {
            _siteId = siteId;
            _controller = controller;
            // Keeps the first device of each HardwareId. For example, two cameras on hardware A
            // and one on B give two entries, and the first camera of A supplies A's name, address
            // and server.
            _hardware = devices.GroupBy(d => d.HardwareId).Select(g => g.First()).ToList();

            _hardwareList.Items.Clear();
            _hardware.ForEach(h => _hardwareList.Items.Add($"{h.HardwareName} ({h.Uri.GetIpAddressFromUri()}) - {h.ServerName}"));
            _messageLabel.Text = $"Delete {_hardware.Count} hardware with all their devices from the recording servers?";
            // With no devices the list is empty and only Cancel can be used.
            _deleteButton.Enabled = _hardware.Any();
        }

        /// <summary>
        /// Deletes the listed hardware; progress goes through the worker, which must report
        /// progress. Hardware no longer on its server is counted as failed.
        /// </summary>
        public ResultModel Delete(BackgroundWorker worker)
        {
            var items = new List<KeyValuePair<RecordingServer, object>>();
            var missing = new List<DeviceModel>();
            foreach (var device in _hardware)
            {
                var pair = _controller.Recorder.GetHardware(_siteId, device.ServerId, device.HardwareId);
                // A hardware is sent for deletion only when both its recording server and its
                // hardware object were found; otherwise it is reported as missing.
                if (pair.Key != null && pair.Value != null)
                {
                    items.Add(new KeyValuePair<RecordingServer, object>(pair.Key, pair.Value));
                }
                else
                {
                    missing.Add(device);
                }
            }

            // The worker is passed on so that the deletion can report progress. Its
            // WorkerReportsProgress must be true for reporting to work.
            var result = _controller.Delete.Delete(_siteId, items, worker);
            foreach (var device in missing)
            {
                // Missing hardware is appended after the delete manager's own entries and counts
                // toward both the failed and the total counts.
                result.Results.Add(new ResultEntryModel { Name = device.HardwareName, Address = device.Uri, ErrorText = "Hardware not found on its recording server." });
                result.TotalFailed++;
                result.TotalRecords++;
            }

            return result;
        }

        #endregion

        #region Event Handlers

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Disabling both buttons stops a second deletion from starting and keeps the dialog
            // from closing while the worker runs.
            _deleteButton.Enabled = _cancelButton.Enabled = false;
            Cursor = Cursors.WaitCursor;

            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, args) => args.Result = Delete(worker);
            // ProgressChanged runs on the UI thread, so the label can be set directly. A UserState
            // that is not a string clears the label.
            worker.ProgressChanged += (s, args) => _progressLabel.Text = args.UserState as string;
            worker.RunWorkerCompleted += (s, args) =>
            {
                Cursor = Cursors.Default;
                // On an error only Cancel is re-enabled, so the deletion cannot be retried from
                // this dialog, and Result stays null.
                if (args.Error != null)
                {
                    Logger.Error(args.Error);
                    _progressLabel.Text = args.Error.Message;
                    _cancelButton.Enabled = true;
                    return;
                }

                Result = (ResultModel)args.Result;
                if (Result.Results.Any())
                {
                    Result.ShowResultDialog(this, null, "FailedDelete_Hardware_");
                }

                // Example: if three hardware were selected and all three failed, TotalComplete is
                // 0. The dialog then closes with Cancel and ShowDelete returns null, even though
                // Result was set.
                DialogResult = Result.TotalComplete > 0 ? DialogResult.OK : DialogResult.Cancel;
                Close();
            };
            worker.RunWorkerAsync();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            _messageLabel = new Label();
            _hardwareList = new ListBox();
            _progressLabel = new Label();
            _deleteButton = new Button();
            _cancelButton = new Button();
            SuspendLayout();

            _messageLabel.Location = new Point(12, 10);
            _messageLabel.Size = new Size(416, 36);
            _messageLabel.Font = new Font("Segoe UI", 9.75F);

            _hardwareList.Location = new Point(12, 50);
            _hardwareList.Size = new Size(416, 160);
            _hardwareList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            _progressLabel.Location = new Point(12, 220);
            _progressLabel.Size = new Size(220, 26);
            _progressLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            _deleteButton.Text = "Delete";
            _deleteButton.Location = new Point(242, 218);
            _deleteButton.Size = new Size(90, 26);
            _deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _deleteButton.Click += DeleteButton_Click;

            _cancelButton.Text = "Cancel";
            _cancelButton.Location = new Point(338, 218);
            _cancelButton.Size = new Size(90, 26);
            _cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancelButton.DialogResult = DialogResult.Cancel;

            CancelButton = _cancelButton;
            BackColor = Color.White;
            ClientSize = new Size(440, 256);
            Controls.Add(_messageLabel);
            Controls.Add(_hardwareList);
            Controls.Add(_progressLabel);
            Controls.Add(_deleteButton);
            Controls.Add(_cancelButton);
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Delete hardware";
            ResumeLayout(false);
        }

        #endregion
    }
}
