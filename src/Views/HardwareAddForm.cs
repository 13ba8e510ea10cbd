/*
 * Drives a modal dialog that finds sensor devices in an IPv4 range, logs in to the chosen ones and
 * adds them to a recording server. Each step (Scan, Login, Add) runs on a BackgroundWorker through
 * RunWork, which refills the grid from Models when the work ends without error. Models is the
 * shared state: Scan replaces it, the grid shows it row for row, and ReadGrid copies ticks and
 * names back by index before Login and Add. Initialize must run before any button is used, since
 * every step reads the site id and controller it stores. Successful adds collect in AddedHardware,
 * which ShowAdd returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Integration;
using TaltaVo.Models;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Adds sensor hardware: scans an address range for devices, logs in to them, then adds the
    /// chosen ones to a recording server with the chosen driver and device groups, sets the sensors
    /// up to send their events to the site and registers them for events (IHardwareAddManager).
    /// </summary>
    public class HardwareAddForm : Form
    {
        #region Fields

        /// <summary>
        /// Used by RunWork to log any exception thrown by background work.
        /// </summary>
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(HardwareAddForm));

        private Guid _siteId;
        private IHardwareController _controller;

        private Label _rangeLabel;
        private TextBox _fromTextBox;
        private TextBox _toTextBox;
        private Button _scanButton;
        private Label _credentialsLabel;
        private TextBox _userTextBox;
        private TextBox _passwordTextBox;
        private Button _loginButton;
        private DataGridView _grid;
        private Label _serverLabel;
        private ComboBox _serverComboBox;
        private Label _driverLabel;
        private ComboBox _driverComboBox;
        private Label _groupsLabel;
        private CheckedListBox _groupsListBox;
        private Label _statusLabel;
        private Button _addButton;
        private Button _closeButton;

        #endregion

        #region Constructor

        public HardwareAddForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>One model per address found by the last scan.</summary>
        public List<HardwareAddModel> Models { get; } = new List<HardwareAddModel>();

        /// <summary>The hardware added while the dialog was open.</summary>
        public List<HardwareAddModel> AddedHardware { get; } = new List<HardwareAddModel>();

        #endregion

        #region Public Methods

        /// <summary>Opens the dialog for the site; returns the hardware added.</summary>
        public static List<HardwareAddModel> ShowAdd(IWin32Window owner, Guid siteId, IHardwareController controller)
        {
            // The form is disposed on return, but the caller still gets the AddedHardware list it
            // built.
            using (var form = new HardwareAddForm())
            {
                form.Initialize(siteId, controller);
                form.ShowDialog(owner);
                return form.AddedHardware;
            }
        }

        /// <summary>Fills the credentials, recording servers and device groups of the site (loaded first when none are yet).</summary>
        public void Initialize(Guid siteId, IHardwareController controller)
        {
            _siteId = siteId;
            // Stored before the server combo box gets its data source, because setting the source
            // can raise SelectedIndexChanged, whose handler reads _controller.
            _controller = controller;
            var halo = controller.HardwareAdd.Driver.HaloDriverConfig;
            // With no sensor driver configuration, both boxes are set to null and show empty.
            _userTextBox.Text = halo?.DefaultUsername;
            _passwordTextBox.Text = halo?.DefaultPassword;

            _serverComboBox.DisplayMember = "Name";
            _serverComboBox.DataSource = controller.HardwareAdd.Recorder.RecordingServers(siteId).ToList();
            _groupsListBox.DisplayMember = "Name";
            // Groups are fetched only while the site's list is empty; after that the cached list
            // is reused.
            if (!controller.HardwareAdd.Data.Sites[siteId].Groups.Any()) controller.HardwareAdd.Data.GetDeviceGroups(siteId, new FilterRequest());
            controller.HardwareAdd.Data.Sites[siteId].Groups.ForEach(g => _groupsListBox.Items.Add(g));
        }

        /// <summary>
        /// Pings every address from first to last (inclusive) and keeps one model per device that
        /// answered, with the credentials given.
        /// </summary>
        public List<HardwareAddModel> Scan(string first, string last, string userName, string password, BackgroundWorker worker = null)
        {
            // Cleared first so that grid rows and Models stay in the same order, which ReadGrid's
            // index match needs.
            Models.Clear();
            var addresses = Range(first, string.IsNullOrWhiteSpace(last) ? first : last);
            for (var i = 0; i < addresses.Count; i++)
            {
                worker?.ReportProgress(0, $"Scanning {addresses[i]} ({i + 1} of {addresses.Count})");
                var found = _controller.HardwareAdd.AddressScan.ScanAddress(addresses[i]);
                // Addresses for which ScanAddress returns null get no model and no grid row.
                if (found == null) continue;

                Models.Add(new HardwareAddModel
                {
                    SiteId = _siteId,
                    Name = found.Name,
                    IpAddress = found.IpAddress,
                    MacAddress = found.MacAddress,
                    Username = userName,
                    Password = password,
                    Selected = true
                });
            }

            return Models;
        }

        /// <summary>Logs in to the device; on success its name and MAC address come from the device.</summary>
        public void Login(HardwareAddModel model)
        {
            // Before TryLogin runs, the password just set from the text box is replaced by the
            // value GetHardwareDefaultPassword returns for this model.
            model.Password = _controller.HardwareAdd.Password.GetHardwareDefaultPassword(model);
            _controller.HardwareAdd.HardwareAdd.TryLogin(model);
        }

        /// <summary>
        /// Adds the models to the recording server with the driver and device groups given, and
        /// returns the failures.
        /// </summary>
        public ResultModel Add(IEnumerable<HardwareAddModel> models, RecordingServer server, HardwareDriver driver, IEnumerable<DeviceGroupModel> groups, BackgroundWorker worker = null)
        {
            var list = models.ToList();
            var site = _controller.HardwareAdd.Data.Sites[_siteId];
            // TotalRecords is fixed up front; Results collects only the failures.
            var result = new ResultModel(_siteId, site.Name, _controller.HardwareAdd.Settings) { TotalRecords = list.Count };

            // The sensors are told where to send their events: the site's event service.
            if (site.ConnectorServiceState == null)
            {
                // The event service state is fetched once and cached on the site, so later Add
                // runs reuse it.
                site.ConnectorServiceState = _controller.Connector.GetEventServiceState(_siteId);
            }

            foreach (var model in list)
            {
                // The counter is the number already handled plus one; after 2 completes and 1
                // failure it shows 4 of N.
                worker?.ReportProgress(0, $"Adding {model.Name} ({result.TotalComplete + result.TotalFailed + 1} of {list.Count})");
                // Guid.Parse throws when the server id is not a GUID; RunWork then shows the
                // message and skips the grid refill.
                model.RecordingServerId = Guid.Parse(server.Id);
                model.RecordingServerName = server.Name;
                model.VmsHardwareDriver = new VmsHardwareDriver { DriverNumber = driver.Number, Name = driver.Name, DisplayName = driver.Name, Path = driver.Path };
                model.DeviceGroups = groups.ToList();
                _controller.HardwareAdd.HardwareAdd.Save(model);

                // Success is read from the SaveStatus that Save sets, not from an exception.
                if (model.SaveStatus == NotificationType.MessageSuccess)
                {
                    result.TotalComplete++;
                    // AddedHardware keeps growing across repeated Add runs while the dialog is
                    // open.
                    AddedHardware.Add(model);
                }
                else
                {
                    result.TotalFailed++;
                    result.Results.Add(new ResultEntryModel { Name = model.Name, Address = model.IpAddress, Status = model.SaveStatus, ErrorText = model.SaveStatusMessage });
                }
            }

            return result;
        }

        #endregion

        #region Helper Methods

        /// <summary>The IPv4 addresses from first to last, inclusive.</summary>
        private static List<string> Range(string first, string last)
        {
            // Both ends become 32-bit numbers so the range can be walked by counting; if first is
            // above last, the list comes back empty.
            uint start = ToNumber(IPAddress.Parse(first.Trim())), end = ToNumber(IPAddress.Parse(last.Trim()));
            var addresses = new List<string>();
            for (var n = (long)start; n <= end; n++)
            {
                var bytes = BitConverter.GetBytes((uint)n);
                // On a little-endian machine this puts the bytes back in network order, undoing
                // ToNumber.
                Array.Reverse(bytes);
                addresses.Add(new IPAddress(bytes).ToString());
            }

            return addresses;
        }

        private static uint ToNumber(IPAddress address)
        {
            var bytes = address.GetAddressBytes();
            Array.Reverse(bytes);
            return BitConverter.ToUInt32(bytes, 0);
        }

        private void FillGrid()
        {
            _grid.Rows.Clear();
            foreach (var model in Models)
            {
                // A save message from an Add run takes priority over the login state; a device not
                // yet logged in shows an empty status.
                var status = model.SaveStatusMessage ?? (model.Connected ? "Connected" : "");
                // The cell order must match the columns built in InitializeComponent, because
                // ReadGrid reads cells 0 and 3 by position.
                _grid.Rows.Add(model.Selected, model.IpAddress, model.MacAddress, model.Name, status);
            }
        }

        /// <summary>Takes the ticks and names edited in the grid back into the models.</summary>
        private void ReadGrid()
        {
            // Rows are matched to models by index. This holds because FillGrid writes them in
            // Models order and users cannot add or delete rows.
            for (var i = 0; i < Models.Count && i < _grid.Rows.Count; i++)
            {
                Models[i].Selected = Convert.ToBoolean(_grid.Rows[i].Cells[0].Value);
                Models[i].Name = Convert.ToString(_grid.Rows[i].Cells[3].Value);
            }
        }

        /// <summary>Runs work on a background worker with the buttons disabled; done runs on the UI thread.</summary>
        private void RunWork(Action<BackgroundWorker> work, Action done)
        {
            // Disabling all three buttons stops a second job from changing Models while one is
            // running.
            _scanButton.Enabled = _loginButton.Enabled = _addButton.Enabled = false;
            Cursor = Cursors.WaitCursor;
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, e) => work(worker);
            // BackgroundWorker raises ProgressChanged and RunWorkerCompleted on the UI thread that
            // started it, so controls can be set directly here.
            worker.ProgressChanged += (s, e) => _statusLabel.Text = e.UserState as string;
            worker.RunWorkerCompleted += (s, e) =>
            {
                Cursor = Cursors.Default;
                _scanButton.Enabled = _loginButton.Enabled = _addButton.Enabled = true;
                // On error neither the grid refill nor done runs, so done can assume the work
                // finished.
                if (e.Error != null)
                {
                    Logger.Error(e.Error);
                    _statusLabel.Text = e.Error.Message;
                    return;
                }

                FillGrid();
                done?.Invoke();
            };
            worker.RunWorkerAsync();
        }

        #endregion

        #region Event Handlers

        private void ScanButton_Click(object sender, EventArgs e)
        {
            string first = _fromTextBox.Text, last = _toTextBox.Text, user = _userTextBox.Text, password = _passwordTextBox.Text;
            // The last box may be left blank; only a last address that is filled in must parse.
            if (!IPAddress.TryParse(first.Trim(), out _) || (!string.IsNullOrWhiteSpace(last) && !IPAddress.TryParse(last.Trim(), out _)))
            {
                _statusLabel.Text = "Enter the first and last IP address of the range.";
                return;
            }

            // The box values are copied before the worker starts, so the background code never
            // reads the controls.
            RunWork(worker => Scan(first, last, user, password, worker), () => _statusLabel.Text = $"{Models.Count} devices found.");
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            ReadGrid();
            // Uses the ticks that ReadGrid has just read, so unticked rows keep their earlier
            // credentials.
            var selected = Models.Where(m => m.Selected).ToList();
            selected.ForEach(m =>
            {
                m.Username = _userTextBox.Text;
                m.Password = _passwordTextBox.Text;
            });
            RunWork(worker => selected.ForEach(Login), () => _statusLabel.Text = $"{selected.Count(m => m.Connected)} of {selected.Count} devices answered.");
        }

        private void ServerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var server = _serverComboBox.SelectedItem as RecordingServer;
            var drivers = server?.HardwareDriverFolder.HardwareDrivers ?? new List<HardwareDriver>();
            // This is null when no driver is configured; then only the name match below can choose
            // a driver.
            var number = _controller.HardwareAdd.Driver.HaloDriverConfig?.VmsHardwareDriver?.DriverNumber;
            _driverComboBox.DisplayMember = "Name";
            // Setting the data source selects the first driver; a preferred driver found below
            // replaces that choice.
            _driverComboBox.DataSource = drivers;
            // The configured sensor driver is chosen first; otherwise one named after the sensor.
            var preferred = drivers.FirstOrDefault(d => d.Number == number) ?? drivers.FirstOrDefault(d => d.Name.IndexOf("Halo", StringComparison.OrdinalIgnoreCase) >= 0);
            if (preferred != null) _driverComboBox.SelectedItem = preferred;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            ReadGrid();
            // Only ticked devices that have logged in are added.
            var selected = Models.Where(m => m.Selected && m.Connected).ToList();
            var server = _serverComboBox.SelectedItem as RecordingServer;
            var driver = _driverComboBox.SelectedItem as HardwareDriver;
            if (!selected.Any() || server == null || driver == null)
            {
                _statusLabel.Text = "Log in to the devices to add, and choose a recording server and a driver.";
                return;
            }

            var groups = _groupsListBox.CheckedItems.Cast<DeviceGroupModel>().ToList();
            ResultModel result = null;
            // result is assigned on the worker and read in done, which runs only after the work
            // has finished without error.
            RunWork(worker => result = Add(selected, server, driver, groups, worker), () =>
            {
                _statusLabel.Text = ResultDialog.Summary(result);
                if (result.Results.Any()) result.ShowResultDialog(this, null, "FailedAdd_Hardware_");
                // Setting DialogResult on the modal form closes it once anything has been added.
                if (AddedHardware.Any()) DialogResult = DialogResult.OK;
            });
        }

        #endregion

        #region Designer

        /// <summary>
        /// Builds the controls in code; the column order here fixes the cell indexes that FillGrid
        /// and ReadGrid use.
        /// </summary>
        private void InitializeComponent()
        {
            _rangeLabel = new Label { Text = "IP address range", Location = new Point(12, 12), Size = new Size(110, 20) };
            _fromTextBox = new TextBox { Location = new Point(126, 10), Size = new Size(120, 23) };
            _toTextBox = new TextBox { Location = new Point(252, 10), Size = new Size(120, 23) };
            _scanButton = new Button { Text = "Scan", Location = new Point(380, 8), Size = new Size(90, 26) };
            _credentialsLabel = new Label { Text = "User / password", Location = new Point(12, 44), Size = new Size(110, 20) };
            _userTextBox = new TextBox { Location = new Point(126, 42), Size = new Size(120, 23) };
            _passwordTextBox = new TextBox { Location = new Point(252, 42), Size = new Size(120, 23), UseSystemPasswordChar = true };
            _loginButton = new Button { Text = "Log in", Location = new Point(380, 40), Size = new Size(90, 26) };
            _grid = new DataGridView();
            _serverLabel = new Label { Text = "Recording server", Location = new Point(12, 262), Size = new Size(110, 20) };
            _serverComboBox = new ComboBox { Location = new Point(126, 260), Size = new Size(246, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            _driverLabel = new Label { Text = "Driver", Location = new Point(12, 292), Size = new Size(110, 20) };
            _driverComboBox = new ComboBox { Location = new Point(126, 290), Size = new Size(246, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            _groupsLabel = new Label { Text = "Device groups", Location = new Point(12, 322), Size = new Size(110, 20) };
            _groupsListBox = new CheckedListBox { Location = new Point(126, 320), Size = new Size(246, 72), CheckOnClick = true };
            _statusLabel = new Label { Location = new Point(12, 402), Size = new Size(360, 36) };
            _addButton = new Button { Text = "Add", Location = new Point(380, 400), Size = new Size(90, 26) };
            _closeButton = new Button { Text = "Close", Location = new Point(476, 400), Size = new Size(90, 26) };
            SuspendLayout();

            _grid.Location = new Point(12, 74);
            _grid.Size = new Size(554, 176);
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.BackgroundColor = Color.White;
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Add", Width = 40 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "IP address", ReadOnly = true, Width = 110 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "MAC address", ReadOnly = true, Width = 130 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Name", Width = 130 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Status", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });

            _scanButton.Click += ScanButton_Click;
            _loginButton.Click += LoginButton_Click;
            _serverComboBox.SelectedIndexChanged += ServerComboBox_SelectedIndexChanged;
            _addButton.Click += AddButton_Click;
            _closeButton.Click += (sender, e) => Close();

            CancelButton = _closeButton;
            BackColor = Color.White;
            ClientSize = new Size(578, 440);
            Controls.AddRange(new Control[]
            {
                _rangeLabel, _fromTextBox, _toTextBox, _scanButton, _credentialsLabel, _userTextBox, _passwordTextBox, _loginButton, _grid,
                _serverLabel, _serverComboBox, _driverLabel, _driverComboBox, _groupsLabel, _groupsListBox, _statusLabel, _addButton, _closeButton
            });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add hardware";
            ResumeLayout(false);
        }

        #endregion
    }
}
