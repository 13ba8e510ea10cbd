using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.PasswordManagement;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Views;
using TaltaVo.Models;

namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// Lists the site's hardware; the rows ticked open in the password form, which changes, makes
    /// random, syncs to the devices and copies hardware passwords.
    /// </summary>
    public partial class PasswordManagement : UserControl
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private IPasswordController _controller;
        private Guid _siteId;

        /// <summary>
        /// One row per hardware with the device it was read from, which gives its server and
        /// hardware ids.
        /// </summary>
        private List<KeyValuePair<DeviceModel, PasswordUpdateModel>> _rows = new List<KeyValuePair<DeviceModel, PasswordUpdateModel>>();

        #endregion

        #region Constructor

        public PasswordManagement()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the list from the site's loaded hardware.
        /// </summary>
        public void Initialize(Guid siteId, IPasswordController controller)
        {
            _siteId = siteId;
            _controller = controller;
            LoadRows();
        }

        /// <summary>
        /// Empties the list; Initialize fills it again.
        /// </summary>
        public void Reset()
        {
            _rows = new List<KeyValuePair<DeviceModel, PasswordUpdateModel>>();
            txtSearch.Clear();
            ApplyFilter();
        }

        #endregion

        #region Private Methods

        private void LoadRows()
        {
            var devices = _controller.Data.Sites[_siteId].Devices;

            // A hardware shows once, however many devices it holds.
            _rows = devices
                .GroupBy(d => d.ServerId + "|" + d.HardwareId, StringComparer.InvariantCultureIgnoreCase)
                .Select(g => g.First())
                .OrderBy(d => CommonHelper.PadNumbers(d.ServerName ?? string.Empty))
                .ThenBy(d => CommonHelper.PadNumbers(d.HardwareName ?? string.Empty))
                .Select(d => new KeyValuePair<DeviceModel, PasswordUpdateModel>(d, new PasswordUpdateModel
                {
                    HardwareName = d.HardwareName,
                    HardwareUrl = d.Uri,
                    IpAddress = Uri.TryCreate(d.Uri, UriKind.Absolute, out var uri) ? uri.Host : d.Uri,
                    CameraBrand = d.Brand ?? string.Empty,
                    ModelName = d.ModelName ?? string.Empty,
                    ProductId = d.ProductId,
                    RecordingServer = d.ServerName,
                    Username = d.Username ?? string.Empty
                }))
                .ToList();

            ApplyFilter();
        }

        /// <summary>
        /// Shows the rows whose hardware, address, server, brand or model holds the search text.
        /// </summary>
        private void ApplyFilter()
        {
            var query = txtSearch.Text.Trim();
            var shown = _rows.Select(r => r.Value).Where(r => string.IsNullOrEmpty(query) ||
                new[] { r.HardwareName, r.HardwareUrl, r.RecordingServer, r.CameraBrand, r.ModelName }
                    .Any(v => v != null && v.IndexOf(query, StringComparison.InvariantCultureIgnoreCase) >= 0));

            dgvHardware.DataSource = new BindingList<PasswordUpdateModel>(shown.ToList());
            lblCount.Text = $"{_rows.Count(r => r.Value.Selected)} of {_rows.Count} selected";
        }

        private void SetSelection(bool selected)
        {
            dgvHardware.EndEdit();
            foreach (var row in dgvHardware.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<PasswordUpdateModel>())
            {
                row.Selected = selected;
            }

            dgvHardware.Refresh();
            lblCount.Text = $"{_rows.Count(r => r.Value.Selected)} of {_rows.Count} selected";
        }

        /// <summary>
        /// A fresh copy of the row with the VMS hardware item it stands for.
        /// </summary>
        private PasswordUpdateModel ToUpdateModel(KeyValuePair<DeviceModel, PasswordUpdateModel> row)
        {
            var model = (PasswordUpdateModel)row.Value.Clone();
            model.Selected = false;
            model.CameraHardwareModel = new CameraHardwareModel
            {
                Hardware = _controller.Recorder.GetHardware(_siteId, row.Key.ServerId, row.Key.HardwareId).Value
            };
            return model;
        }

        /// <summary>
        /// Reads the current passwords of the rows ticked on a worker, then opens the password form.
        /// </summary>
        private void btnChangePasswords_Click(object sender, EventArgs e)
        {
            dgvHardware.EndEdit();
            var selected = _rows.Where(r => r.Value.Selected).ToList();
            if (!selected.Any())
            {
                this.ShowDialog(MSG.GENERAL_NOTIFICATION_HEADER, MSG.SELECT_ONE_HARDWARE_ERROR, NotificationType.MessageInformation);
                return;
            }

            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, args) =>
            {
                var models = selected.Select(ToUpdateModel).Where(m => m.CameraHardwareModel.Hardware != null).ToList();
                _controller.Passwords.GetPlaintextPassword(models, worker);
                args.Result = models;
            };
            worker.ProgressChanged += (s, args) => LoadingHelper.UpdateLoadingStatus(this, args.UserState?.ToString());
            worker.RunWorkerCompleted += (s, args) =>
            {
                LoadingHelper.HideLoadingDialog(this, true);
                if (args.Error != null || !(args.Result is List<PasswordUpdateModel> models) || !models.Any())
                {
                    if (args.Error != null) Logger.Error(args.Error);
                    this.ShowDialog(MSG.ERROR_MESSAGE_TITLE, Notification.Content_Error_Message_Confirmation, NotificationType.MessageError);
                    return;
                }

                // Opened once the loading dialog's own loop has ended.
                BeginInvoke((Action)(() => ShowPasswordForm(models)));
            };

            worker.RunWorkerAsync();
            LoadingHelper.ShowLoadingDialog(this, MSG.GENERAL_NOTIFICATION_HEADER, MSG.LOADING_GET_PLEASE_WAIT);
        }

        private void ShowPasswordForm(List<PasswordUpdateModel> models)
        {
            using (var form = new PasswordForm())
            {
                form.Initialize(_siteId, _controller.PasswordDialog, models);
                form.InitializeData(models);
                form.ApplyDataBinding();

                if (form.ShowDialog(this) != DialogResult.OK || form.Result == null) return;

                var result = form.Result;
                if (result.Results.Any())
                {
                    result.ShowResultDialog(this, $"{result.TotalFailed} of {result.TotalRecords} hardware passwords could not be changed.", "FailedUpdate_Passwords_");
                }
                else
                {
                    this.ShowAlert("Hardware passwords changed", $"{result.TotalComplete} of {result.TotalRecords} hardware passwords were changed.", NotificationType.MessageSuccess);
                }
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e) => SetSelection(true);

        private void btnDeselectAll_Click(object sender, EventArgs e) => SetSelection(false);

        private void txtSearch_TextChanged(object sender, EventArgs e) => ApplyFilter();

        private void dgvHardware_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A tick counts at once, not only when the cell is left: ending the edit commits it to
            // the row (Mono tells no dirty state for a tick and commits only at the end of the edit).
            dgvHardware.EndEdit();
            lblCount.Text = $"{_rows.Count(r => r.Value.Selected)} of {_rows.Count} selected";
        }

        #endregion
    }
}
