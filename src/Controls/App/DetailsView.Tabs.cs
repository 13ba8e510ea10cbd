/*
 * Fills the recording-server, hardware and device pages of the details view from the selected tree
 * node and the controller's site data, and manages the camera previews and a refresh timer. Each
 * Set…Tab method closes the previous previews, stores the node in currentNode, fills the page,
 * selects its tab and may add previews. The Fill methods read only currentNode and the site data,
 * so the timer can call them again every ten seconds on the UI thread. The copy-password button
 * relies on currentHardware from FillHardwareTab and caches the configuration hardware until
 * CloseDeviceConnections clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Controls.Video;
using ManagementToolbox.Extensions;
using ManagementToolbox.Providers.Utils;
using VideoOS.Platform;
using NotificationType = ManagementToolbox.Enum.NotificationType;
using Timer = System.Timers.Timer;

namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// The recording server, hardware and device pages of the details view: their values, the
    /// live previews of the cameras (LiveVideoControl), the hardware password and the update timer.
    /// </summary>
    public partial class DetailsView
    {
        #region Fields

        /// <summary>How many cameras of a hardware are previewed at once.</summary>
        private const int MaxPreviews = 4;

        /// <summary>Seconds between two refreshes of the page's values while the timer runs.</summary>
        private const int UpdateIntervalSeconds = 10;

        /// <summary>The node whose details are shown.</summary>
        private CustomRadTreeNode currentNode;

        #endregion

        #region Pages

        private void SetServerTab(CustomRadTreeNode node)
        {
            // isInternalChange stays true for the whole switch and is set back to false only after
            // the page is filled and any previews are added.
            this.isInternalChange = true;
            // Closing comes before currentNode changes, so the previews of the previous node never
            // outlive it.
            this.CloseDeviceConnections();
            this.currentNode = node;
            this.FillServerTab();
            this.tabControlDetails.SelectedIndex = 1;
            this.isInternalChange = false;
        }

        private void SetHardwareTab(CustomRadTreeNode node)
        {
            this.isInternalChange = true;
            this.CloseDeviceConnections();
            this.currentNode = node;
            this.FillHardwareTab();
            this.tabControlDetails.SelectedIndex = 2;

            // The enabled cameras of the hardware, as low-rate live previews.
            var cameras = node.Nodes.Cast<CustomRadTreeNode>().Where(n => n.Type == NodeType.Camera && n.IsEnabled && node.IsEnabled).Take(MaxPreviews);
            // Top-docked controls added later end up above earlier ones, so adding in reverse
            // keeps the tree's order from the top down. The Where above yields nothing when the
            // hardware itself is disabled. Take keeps at most the first four cameras.
            foreach (var camera in cameras.Reverse())
            {
                this.AddPreview(this.panel21, camera, DockStyle.Top);
            }

            this.isInternalChange = false;
        }

        private void SetDeviceTab(CustomRadTreeNode node)
        {
            this.isInternalChange = true;
            this.CloseDeviceConnections();
            this.currentNode = node;
            this.FillDeviceTab();
            this.tabControlDetails.SelectedIndex = 3;
            if (node.Type == NodeType.Camera)
            {
                // Only a camera gets a preview. Other device types show just their values.
                this.AddPreview(this.panel22, node, DockStyle.Fill);
            }

            this.isInternalChange = false;
        }

        private void FillServerTab()
        {
            // The server is matched on its id, ignoring case. When no server matches, the labels
            // that depend on it are left blank.
            var server = this.controller.Data.Sites[this.siteId].Servers.FirstOrDefault(s => string.Equals(s.Id, this.currentNode.ServerId, StringComparison.OrdinalIgnoreCase));
            // An unknown server gives an empty list, so the counts below show 0 instead of
            // failing.
            var devices = server?.HardwareModels.SelectMany(h => h.Devices).ToList() ?? new List<DeviceModel>();
            var cameras = devices.Where(d => d.DeviceType == NodeType.Camera).ToList();
            this.label2.Text = this.currentNode.Text;
            this.radLabel11.Text = server?.IpAddress;
            this.radLabel13.Text = server == null ? string.Empty : $"{server.WebserviceUrl} ({(server.WebServiceOnline ? "online" : "offline")})";
            this.radLabel15.Text = server == null ? string.Empty : $"{server.HardwareModels.Count} ({server.HardwareModels.Count(h => h.Enabled)} enabled)";
            // ProvidingVideo == true leaves out unknown (null) values. For example, 5 cameras with
            // 3 enabled on enabled hardware and 2 streaming give "5 (3 enabled, 2 providing
            // video)".
            this.radLabel17.Text = $"{cameras.Count} ({cameras.Count(d => d.Enabled && d.HardwareEnabled)} enabled, {cameras.Count(d => d.ProvidingVideo == true)} providing video)";
            // Every device that is not a camera. For example, 12 devices with 5 cameras gives 7.
            this.radLabel19.Text = (devices.Count - cameras.Count).ToCultureFormatString();
            // The disk lines come first, then the storages. A missing disk list counts as empty,
            // and "0" rounds the percentage, so 87.6 shows as "88".
            this.radTextBox1.Text = server == null ? string.Empty : string.Join(Environment.NewLine,
                (server.ServerDiskDetails ?? new List<ServerDiskDetail>()).Select(d => $"{d.DriveName}: {d.PercentUsed:0}% used").Concat(server.RecordingStorages));
        }

        private void FillHardwareTab()
        {
            var server = this.controller.Data.Sites[this.siteId].Servers.FirstOrDefault(s => string.Equals(s.Id, this.currentNode.ServerId, StringComparison.OrdinalIgnoreCase));
            // The node's Name is compared with the hardware Id. When nothing matches,
            // currentHardware is null and the copy button below is disabled.
            this.currentHardware = server?.HardwareModels.FirstOrDefault(h => string.Equals(h.Id, this.currentNode.Name, StringComparison.OrdinalIgnoreCase));
            this.label3.Text = this.currentNode.Text;
            this.radLabel22.Text = this.currentNode.IpAddress;
            this.radLabel24.Text = this.currentNode.MacAddress;
            this.radLabel26.Text = this.currentNode.DetectedModelName;
            this.radLabel28.Text = this.currentHardware?.SerialNumber;
            this.radLabel30.Text = this.currentHardware?.Username;
            this.radLabel32.Text = (this.currentNode.IsEnabled ? "Enabled" : "Disabled") + (this.currentNode.HttpsEnabled ? ", HTTPS" : ", HTTP");
            this.radLabel34.Text = server?.Name;
            this.radButton1.Enabled = this.currentHardware != null;
        }

        private void FillDeviceTab()
        {
            var device = this.currentNode.Tag as DeviceModel;
            this.label4.Text = this.currentNode.Text;
            this.radLabel36.Text = this.currentNode.Type.ToString();
            this.radLabel38.Text = device?.HardwareName;
            this.radLabel40.Text = this.currentNode.DetectedModelName;
            this.radLabel42.Text = this.currentNode.IpAddress;
            // A disabled hardware wins over the device's own state. Without a device model, ??
            // true falls through to the node's enabled flag.
            this.radLabel47.Text = !(device?.HardwareEnabled ?? true) ? "Hardware disabled" : this.currentNode.IsEnabled ? "Enabled" : "Disabled";
            // The nullable value gives three texts, and null means "Unknown".
            this.radLabel49.Text = this.currentNode.ProvidingVideo == null ? "Unknown" : this.currentNode.ProvidingVideo.Value ? "Providing video" : "Not providing video";
            this.radTextBox2.Text = device == null ? string.Empty : string.Join(Environment.NewLine,
                device.StreamsAvailable.Select(s => s.Name + (s.DefaultLiveStream ? " (live)" : string.Empty)));
        }

        /// <summary>A live preview of the camera; nothing when the SDK does not offer the camera (disabled).</summary>
        private void AddPreview(Panel panel, CustomRadTreeNode camera, DockStyle dock)
        {
            var device = camera.Tag as DeviceModel;
            // The node's Name must parse as a Guid, since that id is what the SDK looks up.
            if (device == null || !Guid.TryParse(camera.Name, out var id)) return;
            var item = Configuration.Instance.GetItem(id, Kind.Camera);
            // The SDK returns no item for a camera it does not offer, so no preview is made.
            if (item == null) return;
            var preview = new LiveVideoControl(this.controller.EdgeControl, device, item) { Dock = dock };
            panel.Controls.Add(preview);
        }

        #endregion

        #region Connections and timer

        /// <summary>Stops and removes the camera previews.</summary>
        private void CloseDeviceConnections()
        {
            foreach (var panel in new[] { this.panel21, this.panel22 }.Where(p => p != null))
            {
                // ToList takes a copy first because removing from panel.Controls while enumerating
                // it would change the collection.
                foreach (var preview in panel.Controls.OfType<LiveVideoControl>().ToList())
                {
                    // Each preview is unloaded, then taken out of the panel, then disposed.
                    preview.Unload();
                    panel.Controls.Remove(preview);
                    preview.Dispose();
                }
            }

            // Dropping the cached configuration hardware makes the next copy-password click fetch
            // the hardware now shown.
            this.currentConfHardware = null;
        }

        /// <summary>Starts or stops the timer that refreshes the values of the page shown.</summary>
        private void EnableUpdateTimer(bool enable)
        {
            // The timer is created on the first call only, so Elapsed is subscribed once.
            if (this.timer == null)
            {
                // 10 × 1000 = 10000 ms. AutoReset makes it fire repeatedly until disabled.
                this.timer = new Timer(UpdateIntervalSeconds * 1000) { AutoReset = true };
                this.timer.Elapsed += this.Timer_Elapsed;
            }

            this.timer.Enabled = enable;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread, and BeginInvoke needs a live handle, so a
            // disposed or handleless view, or one with no node, is skipped.
            if (this.IsDisposed || !this.IsHandleCreated || this.currentNode == null) return;
            this.BeginInvoke((MethodInvoker)(() =>
            {
                // The None and System pages have no case here, so nothing is refreshed for them.
                switch (this.tab)
                {
                    case DetailsViewTab.Server: this.FillServerTab(); break;
                    case DetailsViewTab.Hardware: this.FillHardwareTab(); break;
                    case DetailsViewTab.Device: this.FillDeviceTab(); break;
                }
            }));
        }

        #endregion

        #region Events

        /// <summary>Puts the password of the hardware shown on the clipboard.</summary>
        private void CopyPasswordButton_Click(object sender, EventArgs e)
        {
            if (this.currentHardware == null) return;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The hardware is fetched only on the first click after a node switch, and later
                // clicks reuse it.
                this.currentConfHardware = this.currentConfHardware ?? this.controller.Recorder.GetHardware(this.siteId, this.currentHardware.ServerId, this.currentHardware.Id).Value;
                var password = this.currentConfHardware == null ? null : this.controller.Passwords.GetHardwarePassword(this.currentConfHardware);
                // An empty or missing password leaves the clipboard untouched and shows no alert.
                if (!string.IsNullOrEmpty(password))
                {
                    Clipboard.SetText(password);
                    this.ShowAlert("Password copied to the clipboard.", string.Empty, NotificationType.MessageInformation);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the user sees no alert.
                Logger.Error(ex);
            }
            finally
            {
                // The cursor is restored on success and on failure alike.
                this.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
