using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.Dashboard;

namespace ManagementToolbox.Controls.Analytics
{
    /// <summary>
    /// The system overview of one site: the management server's performance, the storage health
    /// of the recording servers' disks, the cameras using most storage and each recorder's disks.
    /// </summary>
    public partial class SystemOverview : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SystemOverview));

        private Guid _siteId;
        private IDashboardViewController _controller;

        /// <summary>
        /// Made anew on each Initialize: it loads when it first shows, so it joins the pane only
        /// once it has its site.
        /// </summary>
        private CameraStorage _cameraStorage;

        public SystemOverview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The site's servers must have been loaded into the data provider.
        /// </summary>
        public void Initialize(Guid siteId, IDashboardViewController controller)
        {
            _siteId = siteId;
            _controller = controller;

            managementServerHeader.Initialize(siteId, controller);
            storageHealthView.Initialize(siteId, controller);

            _cameraStorage?.Dispose();
            _cameraStorage = new CameraStorage { Dock = DockStyle.Fill };
            _cameraStorage.InitializeData(siteId, controller);
            pnlCameraStorage.Controls.Add(_cameraStorage);

            LoadRecorders();
        }

        /// <summary>
        /// Reads the servers' statistics again and redraws the storage figures.
        /// </summary>
        public void UpdateOverview()
        {
            try
            {
                _controller.Data.GetLatestServerInfo(_siteId);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            storageHealthView.RefreshStorage();
            _cameraStorage?.RefreshCameraStorage();
            LoadRecorders();
        }

        /// <summary>
        /// Stops the performance chart and the camera storage retries; Initialize starts again.
        /// </summary>
        public void Reset()
        {
            managementServerHeader.Reset();
            storageHealthView.Reset();
            if (_cameraStorage != null)
            {
                _cameraStorage.Reset();
                _cameraStorage.Dispose();
                _cameraStorage = null;
            }

            ClearRecorders();
        }

        /// <summary>
        /// One entry per recording server, in name order from the top.
        /// </summary>
        private void LoadRecorders()
        {
            ClearRecorders();
            var threshold = _controller.Settings.Config.StorageHealthDefaultThreshold;
            foreach (var server in _controller.Data.Sites[_siteId].Servers.OrderByDescending(s => s.Name).ToList())
            {
                var detail = new RecorderStorageDetail(server, threshold) { Dock = DockStyle.Top };
                pnlRecorders.Controls.Add(detail);
                detail.Populate(0);
            }
        }

        private void ClearRecorders()
        {
            // Disposing an entry also takes it out of the panel.
            while (pnlRecorders.Controls.Count > 0)
            {
                pnlRecorders.Controls[0].Dispose();
            }
        }
    }
}
