/*
 * Shows one recorder's disks as a stack of RecorderStorageEntry rows, with an optional name label
 * above them. Update and Populate(int) start a one-shot timer. Its handler moves onto the UI
 * thread and calls the private Populate. That method splits the recorder's disks into two groups,
 * depending on whether any archive path starts with the drive name, and renders each group sorted
 * by drive name. It then sets the control's height to the total height of the rows plus the title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Controls.Analytics;
using Timer = System.Timers.Timer;


namespace ManagementToolbox.Controls.Analytics
{
    public partial class RecorderStorageDetail : UserControl
    {
        protected static readonly ILog Logger = LogManager.GetLogger("Management Toolbox");

        private int _threshold;
        private ServerModel _recorder;
        int _archiveDiskCount;
        int _systemDiskCount;
        private DockStyle _style = DockStyle.Left;

        private bool _includeReorderTitle;

        public RecorderStorageDetail()
        {
            InitializeComponent();
        }

        public RecorderStorageDetail(TaltaVo.Models.ServerModel serverModel = null, int threshold = 0, bool includeRecorderTitle=true)
        {
            InitializeComponent();
            // DoubleBuffered is protected on UserControl, so it is set through reflection on this
            // instance.
            typeof(UserControl).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, this, new object[] { true });
            _recorder = serverModel;
            _threshold = threshold;
            _includeReorderTitle = includeRecorderTitle;
            // Without the title, disk names dock to the top and a 5-pixel top padding is added.
            if (!includeRecorderTitle)
            {
                _style = DockStyle.Top;
                Padding = new Padding(0, 5, 0, 0);
            }
        }

        public void Update(ServerModel serverModel, int threshold)
        {
            _threshold = threshold;
            _recorder = serverModel;
            // ToList copies the rows before removal so the collection being enumerated is not
            // changed; only RecorderStorageEntry rows are removed, so both labels stay.
            foreach (var entry in Controls.OfType<RecorderStorageEntry>().ToList())
            {
                Controls.Remove(entry);
            }

            Populate(200);
        }
        
        private void RecorderStorageDetail_Load(object sender, EventArgs e)
        {
        }

        public void Populate(int delay)
        {
            // AutoReset false makes the timer fire once; it fires off the UI thread, so the
            // handler must marshal back.
            var t = new Timer { Interval = 5, AutoReset = false };
            t.Elapsed += delayedPopulate;
            t.Start();
        }

        private void delayedPopulate(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Re-invokes itself on the UI thread with the same arguments, then returns.
            if (this.InvokeRequired)
            {
                Invoke(new System.Timers.ElapsedEventHandler(delayedPopulate), new object[] { sender, e });
                return;
            }

            Populate();
        }

        delegate void PopulateCallback();

        private void Populate()
        {
            PopulateCallback myDelegate = () =>
            {
                // A null or empty disk list returns early, leaving any existing rows and the
                // current height unchanged.
                if (_recorder.ServerDiskDetails == null || !_recorder.ServerDiskDetails.Any())
                {
                    return;
                }
                Logger.DebugFormat("Populating storage detail for {0}", _recorder.Id);
                _recorderName.Visible = _includeReorderTitle;
                _recorderName.Text = _recorder.Name;
                // Example: with an archive path "D:\Archive", drive "D:" goes to the second group,
                // while "C:" with no matching archive path is rendered here.
                var diskDetails = _recorder.ServerDiskDetails.Where(c => !_recorder.ArchiveDiskDetails.Any(archive => archive.Path.StartsWith(c.DriveName, StringComparison.InvariantCultureIgnoreCase))).ToList();
                _archiveDiskCount = 0;
                Render(diskDetails);
                var systemDisks = _recorder.ServerDiskDetails.Where(c => _recorder.ArchiveDiskDetails.Any(archive => archive.Path.StartsWith(c.DriveName, StringComparison.InvariantCultureIgnoreCase))).ToList();
                _systemDiskCount = 0;
                Render(systemDisks, isSystemDisk: true);
                // 21 is the height of the name label; for example, three 30-pixel rows with the
                // title give a height of 111.
                var top = _includeReorderTitle ? 21 : 0;
                var diskHeight = 0;
                foreach (var control in Controls.OfType<RecorderStorageEntry>())
                {
                    diskHeight += control.Height;
                }

                Height = diskHeight + top;

                _recorderName.SendToBack();
                _toolTip.BringToFront();
            };


            // Nothing runs until the window handle exists or after disposal, so populating a
            // control that has not been shown does nothing.
            if (IsHandleCreated)
            {
                if (!IsDisposed)
                {
                    Invoke(myDelegate);
                }
            }



        }

        private void Render(List<ServerDiskDetail> details, bool isSystemDisk = false)
        {
            foreach (var serverDiskDetail in details.OrderBy(c => c.DriveName))
            {
                RecorderStorageEntry entry;
                // Only the first row of each call gets the group label and the group's row count.
                // The counters are reset before each Render call, so this depends only on the
                // row's position in the current group.
                if ((isSystemDisk ? _systemDiskCount : _archiveDiskCount) == 0)
                {
                    var label = isSystemDisk ? Configuration.Localization.ManagementToolbox_StorageInformation_SystemDisk : string.Empty;
                    entry = new RecorderStorageEntry(serverDiskDetail, label, details.Count, diskNameDock: _style, threshold: _threshold);
                    
                }
                else
                {
                    entry = new RecorderStorageEntry(serverDiskDetail, diskNameDock: _style, threshold: _threshold);
                }

                _systemDiskCount++;
                _archiveDiskCount++;

                Controls.Add(entry);
                // The new row docks to the bottom and fills itself on the UI thread through its
                // own Invoke.
                entry.Invoke(new MethodInvoker(delegate {

                    entry.Dock = DockStyle.Bottom;
                    entry.Populate();
                }));

            }
        }
    }
}
