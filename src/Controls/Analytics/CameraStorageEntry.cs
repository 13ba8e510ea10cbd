/*
 * Shows one camera's storage use as a row: an optional bold caption, the camera name, and a
 * colored badge with the readable size. The constructor with arguments only stores the data;
 * Populate then fills the labels, picks the badge color from the size text's unit and resizes the
 * row to fit the wrapped name. Hovering tints the row and underlines the name, and clicking the
 * name raises an application-wide event carrying the device and server ids.
 */
using TaltaVo.Models;
using ManagementToolbox.Events;
using ManagementToolbox.Extensions;
using ManagementToolbox.Providers.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Analytics
{
    /// <summary>
    /// Storage entry which represents a CAMERA
    /// </summary>
    public partial class CameraStorageEntry : UserControl
    {
        #region Fields and Properties

        private string caption;
        private DeviceModel device;
        private long size;
        /// <summary>
        /// Set by Populate and read by AdjustSizes, so Populate must run first.
        /// </summary>
        private bool captionExists;
        private bool isLoaded;
        public StorageEntryEvent StorageEntryEventHandler;

        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public CameraStorageEntry()
        {
            InitializeComponent();
            isLoaded = false;
        }

        /// <summary>
        /// Constructor for camera storage
        /// </summary>
        /// <param name="deviceModel"></param>
        /// <param name="size"></param>
        /// <param name="title"></param>
        public CameraStorageEntry(DeviceModel deviceModel, long size, string title)
        {
            // Labels stay empty until Populate is called.
            InitializeComponent();
            device = deviceModel;
            caption = title;
            this.size = size;
            StorageEntryEventHandler = new StorageEntryEvent();
        }
        #endregion

        #region methods
        /// <summary>
        /// Populate the controls with the given data
        /// </summary>
        public void Populate()
        {
            captionExists = !string.IsNullOrEmpty(caption);

            captionLbl.Text = caption;
            // Undocking the hidden caption lets the Fill-docked name label take the whole row.
            this.captionLbl.Dock = captionExists ? DockStyle.Top : DockStyle.None;
            this.captionLbl.Visible = captionExists;

            deviceNameLbl.Text = device.Name;
            sizeLbl.Text = StringFormatProvider.GetBytesReadable(size);
            // The color is chosen from the unit suffix of the formatted text, not from the raw
            // byte count.
            sizeLbl.BackColor = GetSizeColor(sizeLbl.Text);

            AdjustSizes();
            isLoaded = true;
        }

        private void AdjustSizes()
        {
            // Seventy pixels are taken off the width because the 70-pixel size badge sits at the
            // right edge inside the name label, so the name wraps before reaching it.
            Size deviceNameSize = TextRenderer.MeasureText(device.Name, deviceNameLbl.Font,
                                                          new Size(deviceNameLbl.Width - 70, 0),
                                                          TextFormatFlags.WordBreak);
            //
            // Set the height
            //
            int textHeight = deviceNameSize.Height;
            int captionWidth = captionExists ? 35 : 0;
            // With a caption, 35 pixels go on top of the text height; without one, the next line
            // adds 5 more. For text 15 pixels tall: 15 + 35 + 5 = 55 with a caption, 15 + 0 + 5 +
            // 5 = 25 without.
            Height = textHeight > 0 ? textHeight + captionWidth + 5 : captionWidth;
            if (!captionExists) Height += 5;
        }

        /// <summary>
        /// Return the proper color of the given size
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Color GetSizeColor(string size)
        {
            // Any text not ending in MB, GB or TB, such as KB or plain bytes, keeps this green.
            Color color = Color.FromArgb(172, 205, 112);
            if (size.EndsWith("MB"))
            {
                color = Color.FromArgb(220, 103, 141);
            }
            else if (size.EndsWith("GB"))
            {
                color = Color.FromArgb(198, 153, 219);
            }
            else if (size.EndsWith("TB"))
            {
                color = Color.FromArgb(92, 143, 220);
            }
            else
            {
                color = Color.FromArgb(172, 205, 112);
            }

            return color;
        }

        #endregion

        #region events

        private void deviceNameLbl_Click(object sender, EventArgs e)
        {
            // Only the ids go out; listeners must look the camera up themselves.
            BoringEventMessenger.RaiseCameraStorageEntryClick(new
                StorageEntryClickEventArgs(device.DeviceId, device.ServerId));
        }

        private void deviceNameLbl_MouseEnter(object sender, EventArgs e)
        {
            // The control and the label are tinted together so the whole row looks highlighted.
            BackColor = deviceNameLbl.BackColor = Color.AliceBlue;
            deviceNameLbl.Font = new Font(deviceNameLbl.Font.Name,
                                        deviceNameLbl.Font.SizeInPoints,
                                        FontStyle.Underline);
            deviceNameLbl.ForeColor = Color.SteelBlue;
        }

        private void deviceNameLbl_MouseLeave(object sender, EventArgs e)
        {
            deviceNameLbl.Font = new Font(deviceNameLbl.Font.Name,
                                        deviceNameLbl.Font.SizeInPoints,
                                        FontStyle.Regular);
            deviceNameLbl.ForeColor = Color.Black;
            BackColor = deviceNameLbl.BackColor = Color.White;
        }

        /// <summary>
        /// Hovering the row outside the name only tints it; the underline and blue text belong to
        /// the name label's own handlers.
        /// </summary>
        private void CameraStorageEntry_MouseEnter(object sender, EventArgs e)
        {
            BackColor = deviceNameLbl.BackColor = Color.AliceBlue;
        }

        private void CameraStorageEntry_MouseLeave(object sender, EventArgs e)
        {
            BackColor = deviceNameLbl.BackColor = Color.White;
        }

        #endregion
    }
}
