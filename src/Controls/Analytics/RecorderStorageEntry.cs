/*
 * Shows one disk's total, used and free sizes with a bar whose grey right part is as wide as the
 * free share, coloured green, brown or red by the free percentage. The constructors store the disk
 * details and place the name label. Populate must then be called to fill the labels and size the
 * bar, and only after it do size changes resize the bar again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TaltaVo.Models;
using ManagementToolbox.Providers.Utils;

using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Analytics
{
    public partial class RecorderStorageEntry : UserControl
    {
        private ServerDiskDetail mServerDiskDetail;
        private string mStroageType;
        private int mDriveCount;
        /// <summary>
        /// Free percentage at or below which the bar turns red and LowStorage is set.
        /// </summary>
        private int mThreshold;
        /// <summary>
        /// True only when the second constructor gets a non-empty storage type; it adds the group
        /// label above the name.
        /// </summary>
        private bool mHasGroup;
        private string mGroupInstance;
        private bool mIsLoaded;
        /// <summary>
        /// Set to true by Populate when the free percentage is at or below mThreshold; nothing here
        /// resets it to false.
        /// </summary>
        public bool LowStorage;

        public RecorderStorageEntry()
        {
            InitializeComponent();
        }

        public RecorderStorageEntry(ServerDiskDetail serverDiskDetail, DockStyle diskNameDock, int threshold = 25)
        {
            InitializeComponent();

            // Turns on double buffering through reflection to cut flicker when the bar is resized.
            typeof(UserControl).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null,
                this, new object[] { true });

            mServerDiskDetail = serverDiskDetail;
            mThreshold = threshold;
			mHasGroup = false;
            DockDiskName(diskNameDock);
        }

        public RecorderStorageEntry(ServerDiskDetail serverDiskDetail, string stroageType, int driveCount, DockStyle diskNameDock, int threshold = 25)
        {
            InitializeComponent();

            typeof(UserControl).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null,
                this, new object[] { true });

            mServerDiskDetail = serverDiskDetail;
            mStroageType = stroageType;
            mDriveCount = driveCount;
            mThreshold = threshold;
            mHasGroup = !string.IsNullOrEmpty(stroageType) ? true : false;
            DockDiskName(diskNameDock);
        }

        /// <summary>
        /// Left dock keeps the name beside the bar at a fixed height of 33. Any other dock spans
        /// the name across the width, and a group label adds 20 pixels of top padding and 22 pixels
        /// of height, giving 68 instead of 46.
        /// </summary>
        private void DockDiskName(DockStyle pos)
        {
            radLabelDiskName.Dock = pos;

            if (pos == DockStyle.Left)
            {
                Height = 33;
                radLabelDiskName.MaximumSize = new Size(120, 40);
                mGroupInstance = "";
            }
            else
            {
                radLabelDiskName.Height = mHasGroup ? 40 : 20;
                radLabelDiskName.Width = Width;
                radLabelDiskName.Padding = mHasGroup ? new Padding(0, 20, 0, 0) : new Padding(0);

                radLabelGroupName.Location = new Point(1, 7);

                Height = mHasGroup ? 68 : 46;
                mGroupInstance = "";
            }
        }

        public void Populate()
        {
            // Keeps an already attached OnSizeChanged from running while the labels and bar are
            // reset.
            mIsLoaded = false;

            if (mHasGroup)
            {
                radLabelGroupName.Text = mStroageType;
                radLabelGroupName.Visible = true;
            }

            radLabelDiskName.Text = mServerDiskDetail.DriveName;
            radLabelTotalStorage.Text = mServerDiskDetail.TotalDiskSize.GetBytesReadable();
            long usedSpace = mServerDiskDetail.TotalDiskSize - mServerDiskDetail.FreeDiskSize;
            radLabelUsage.Text = usedSpace.GetBytesReadable() + " Used (";
            radLabelFreeStorage.Text = mServerDiskDetail.FreeDiskSize.GetBytesReadable() + " Free)";

            var storageBarWidth = panelOverview.Width;
            // For example, total 658.9 GB and free 449.0 GB give used 209.9 GB, 31.86 percent,
            // rounded to 32. Free is then 68, so on a 206-pixel bar the grey part is 68 * 206 /
            // 100 = 140 after integer division. A total of zero makes the ratio NaN, and
            // Convert.ToInt16 throws.
            short usedPercent = Convert.ToInt16((double)usedSpace / mServerDiskDetail.TotalDiskSize * 100);
            int freePercent = 100 - usedPercent;
            radPanelOverview.Width = (((freePercent) * storageBarWidth) / 100);

            // Over 50 percent free is green and over the threshold is brown. Anything else, such
            // as exactly 25 with the default threshold, is red.
            if (freePercent > 50)
                radPanelStorage.BackColor = Color.YellowGreen;
            else if (freePercent > mThreshold)
                radPanelStorage.BackColor = Color.SandyBrown;
            else
            {
                radPanelStorage.BackColor = Color.Red;
                LowStorage = true;
            }
            radPanelOverview.BackColor = Color.Gainsboro;


            SizeChanged += OnSizeChanged;
            mIsLoaded = true;
        }

        /// <summary>
        /// panelOverview is anchored to stretch with the control, while the grey part is docked
        /// right at a fixed width, so its width is recomputed from the new bar width.
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            if (!mIsLoaded) return;
            long usedSpace = mServerDiskDetail.TotalDiskSize - mServerDiskDetail.FreeDiskSize;
            var storageBarWidth = panelOverview.Width;
            short usedPercent = Convert.ToInt16((double)usedSpace / mServerDiskDetail.TotalDiskSize * 100);
            int freePercent = 100 - usedPercent;
            radPanelOverview.Width = (((freePercent) * storageBarWidth) / 100);
        }
    }
}
