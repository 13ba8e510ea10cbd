/*
 * Shows one grid row for each managed site of the site and each value of ServiceTypeId, and fills
 * each row's status cell in the background. Initialize must run first, since it stores the site id
 * and controller that RefreshServices and the click handler read. Each row carries its managed
 * site and service type in its Tag. Status reads and Start or Stop clicks all go through RunOnRow,
 * so the status cell always shows the last state a call returned.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.Health;
using ManagementToolbox.Models.Site;
using TaltaVo.API.Client;

namespace ManagementToolbox.Controls.Health
{
    /// <summary>
    /// The services view of a site ("Boring Services"): one row per managed site and service with
    /// the service's state, and buttons to start or stop it through the health controller's
    /// service manager. The managed sites are those loaded for the site by site management.
    /// </summary>
    public class BoringServices : UserControl
    {
        #region Private Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(BoringServices));

        /// <summary>
        /// These indexes follow the order in which InitializeComponent adds the columns: Site 0,
        /// Service 1, Status 2, Start 3, Stop 4.
        /// </summary>
        private const int StatusColumn = 2;
        private const int StartColumn = 3;
        private const int StopColumn = 4;

        private Guid _siteId;
        private IHealthController _controller;

        private Label _titleLabel;
        private Button _refreshButton;
        private Label _emptyLabel;
        private DataGridView _servicesGrid;

        #endregion

        #region Constructor

        public BoringServices()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public void Initialize(Guid siteId, IHealthController controller)
        {
            _siteId = siteId;
            _controller = controller;
            RefreshServices();
        }

        /// <summary>
        /// Lists every service of every managed site of the site and reads each state in the
        /// background.
        /// </summary>
        public void RefreshServices()
        {
            _servicesGrid.Rows.Clear();
            // A site id missing from the loaded data gives an empty list, so the grid stays empty
            // and the empty label shows instead of throwing.
            var managedSites = _controller.Data.Sites.TryGetValue(_siteId, out var site)
                ? site.ManagedSites.Values.ToList()
                : new System.Collections.Generic.List<ManagedSiteModel>();
            _emptyLabel.Visible = managedSites.Count == 0;

            foreach (var managedSite in managedSites)
            {
                foreach (ServiceTypeId serviceType in System.Enum.GetValues(typeof(ServiceTypeId)))
                {
                    // Rows.Add returns the new row's index. With two managed sites the grid gets
                    // twice as many rows as ServiceTypeId has values.
                    var row = _servicesGrid.Rows[_servicesGrid.Rows.Add(managedSite.DataSource.Name, serviceType.ToString(), "", "Start", "Stop")];
                    // The click handler reads this tuple back to know which service to start or
                    // stop.
                    row.Tag = Tuple.Create(managedSite, serviceType);
                    RunOnRow(row, () => _controller.ServiceManager.GetStatus(managedSite, serviceType));
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs a service call off the UI thread and shows the state it hands back in the row.
        /// </summary>
        private void RunOnRow(DataGridViewRow row, Func<ServiceStatus> call)
        {
            row.Cells[StatusColumn].Value = "Checking...";
            Task.Run(call).ContinueWith(task =>
            {
                // A failed call is logged and shown as the Error status rather than rethrown.
                if (task.IsFaulted) Logger.Error(task.Exception);
                var text = task.IsFaulted ? ServiceStatus.Error.ToString() : task.Result.ToString();
                // The continuation runs on a pool thread, and BeginInvoke needs a live handle, so
                // the update is dropped once the control is gone.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke((MethodInvoker)(() => row.Cells[StatusColumn].Value = text));
                }
            });
        }

        private void ServicesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1, and clicks on the Site, Service or Status cells do
            // nothing.
            if (e.RowIndex < 0 || (e.ColumnIndex != StartColumn && e.ColumnIndex != StopColumn)) return;

            var row = _servicesGrid.Rows[e.RowIndex];
            var service = (Tuple<ManagedSiteModel, ServiceTypeId>)row.Tag;
            if (e.ColumnIndex == StartColumn)
                RunOnRow(row, () => _controller.ServiceManager.Start(service.Item1, service.Item2));
            else
                RunOnRow(row, () => _controller.ServiceManager.Stop(service.Item1, service.Item2));
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            RefreshServices();
        }

        /// <summary>
        /// The title is added last, so it docks at the top with the empty label under it, and the
        /// grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            _titleLabel = new Label
            {
                Dock = DockStyle.Top,
                Height = 40,
                Text = "Boring Services",
                Font = new Font("Segoe UI", 14.25F),
                ForeColor = Color.FromArgb(45, 54, 62),
                TextAlign = ContentAlignment.MiddleLeft
            };
            _refreshButton = new Button { Text = "Refresh", Size = new Size(90, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right, FlatStyle = FlatStyle.Flat };
            _refreshButton.Click += RefreshButton_Click;
            _titleLabel.Controls.Add(_refreshButton);
            _emptyLabel = new Label
            {
                Dock = DockStyle.Top,
                Height = 30,
                Text = "No managed sites are configured for this site. Add them in Site Global Settings.",
                ForeColor = Color.DarkGray,
                Visible = false
            };

            _servicesGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            _servicesGrid.Columns.Add("Site", "Site");
            _servicesGrid.Columns.Add("Service", "Service");
            _servicesGrid.Columns.Add("Status", "Status");
            _servicesGrid.Columns.Add(new DataGridViewButtonColumn { Name = "Start", HeaderText = "", FillWeight = 40 });
            _servicesGrid.Columns.Add(new DataGridViewButtonColumn { Name = "Stop", HeaderText = "", FillWeight = 40 });
            _servicesGrid.CellContentClick += ServicesGrid_CellContentClick;

            Controls.Add(_servicesGrid);
            Controls.Add(_emptyLabel);
            Controls.Add(_titleLabel);
            BackColor = Color.White;
            Padding = new Padding(10);
            Size = new Size(800, 500);
            _refreshButton.Location = new Point(_titleLabel.Width - _refreshButton.Width - 5, 6);
        }

        #endregion
    }
}
