/*
 * Fills the details panel for the selected tree node, which is a site, a hardware unit or a single
 * device. Each SetData method follows the same steps: set IsLoadingControl, call ResetUI, fill
 * labels from the node and from Instance.Data.Sites, choose a page of stackedProperties_Pv, then
 * clear IsLoadingControl. The hardware and device methods store the matched hardware in
 * _hardwareSelected. The hardware path and the camera device path end in SetUsers, which hands
 * nodes to OnTimedEvent through _nodes and a one-shot timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TaltaVo.API.Client;
using TaltaVo.Models;
using TaltaVo.Models.Enum;

using ManagementToolbox.Components;
using ManagementToolbox.Controls.Analytics;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Providers.Utils;

using Telerik.WinControls.UI;

using Timer = System.Timers.Timer;

namespace ManagementToolbox.Controls.App
{
    public partial class DetailsView : UserControl
    {
        /// <summary>
        /// Shows the site's server details and its per-type device counts on page 1, or on
        /// SiteTabIndex when a server is logged in. The server list comes from the siteId field,
        /// not from the node.
        /// </summary>
        private void SetDataToSite(
            CustomRadTreeNode node)
        {
            var site = node;
            
            IsLoadingControl = true;

            ResetUI();
            var servers = Instance.Data.Sites[siteId].Servers;

            // Site
            this.siteName.Text = site.Text;
            // Picks the server whose ServerId matches the node's, for the address label below.
            var serverModel = servers.FirstOrDefault(x => x.ServerId == site.ServerId);
            SetSiteIcon(this.siteIcon_Pb, this.siteName, site.Text);

            // Site devices
            var nodes = site.Nodes.FlattenTree();
            var cameraInfo = nodes.Where(x => x.Type == NodeType.Camera).ToList();
            // A device counts as ready when IsRecordingActive is true, and every other device
            // counts as having errors. For example, 10 cameras with 7 active show 10, 7 and 3.
            var totalCamerasReadyToRecord = cameraInfo.Count(x => x.IsRecordingActive());
            var microphoneInfo = nodes.Where(x => x.Type == NodeType.Microphone).ToList();
            var totalMicrophonesReadyToRecord = microphoneInfo.Count(x => x.IsRecordingActive());
            var speakerInfo = nodes.Where(x => x.Type == NodeType.Speaker).ToList();
            var totalSpeakersReadyToRecord = speakerInfo.Count(x => x.IsRecordingActive());

            camerasCount_Lb.Text = cameraInfo.Count.ToCultureFormatString();
            camerasReadyToControl_Lb.Text = totalCamerasReadyToRecord.ToCultureFormatString();
            camerasHaveErrors_Lb.Text = (cameraInfo.Count - totalCamerasReadyToRecord).ToCultureFormatString();

            microphonesCount_Lb.Text = microphoneInfo.Count.ToCultureFormatString();
            microphonesReadyToRecord_Lb.Text = totalMicrophonesReadyToRecord.ToCultureFormatString();
            microphonesHaveErrors_Lb.Text = (microphoneInfo.Count - totalMicrophonesReadyToRecord).ToCultureFormatString();

            speakersCount_Lb.Text = speakerInfo.Count.ToCultureFormatString();
            speakersReadyToRecord_Lb.Text = totalSpeakersReadyToRecord.ToCultureFormatString();
            speakersHaveErrors_Lb.Text = (speakerInfo.Count - totalSpeakersReadyToRecord).ToCultureFormatString();

            // This label is filled with the server's IP address.
            deviceVersion_Lb.Text = serverModel.IpAddress;

            // Page 1 is the default when no server is logged in.
            stackedProperties_Pv.SelectedIndex = 1;

            // Get user
            var currentLogin = servers.FirstOrDefault(x => x.LoggedIn);
            if (currentLogin != null)
            {
                // Invoke runs the block synchronously on the thread that owns controlMenu_Pv. The
                // chained assignment also sets _isServerLogged to true.
                controlMenu_Pv.Invoke((MethodInvoker)(() =>
                {
                    controlMenu_Pv.Visible = _isServerLogged = true;
                    // Shown as username@address:port of the first logged-in server.
                    user_Lb.Text = $"{currentLogin.Username}@{currentLogin.IpAddress}:{currentLogin.Port}";
                    stackedProperties_Pv.SelectedIndex = SiteTabIndex;
                    serverLogged_Pv.SelectedIndex = 0;
                }));
            }

            IsLoadingControl = false;
        }

        /// <summary>
        /// Shows one hardware unit on page 2: its address and MAC, its camera and microphone
        /// counts, its reboot and autofocus options and its credentials, and then it starts the
        /// user refresh for its cameras.
        /// </summary>
        private void SetDataToHardware(
            CustomRadTreeNode node)
        {
            var hardware = node;

            IsLoadingControl = true;

            ResetUI();

            // Looked up by the node's SiteId and HardwareId. The result is null when there is no
            // match, and the ?. uses below allow for that.
            _hardwareSelected = Instance.Data.Sites[hardware.SiteId].Hardware.FirstOrDefault(x => x.Id == hardware.HardwareId);
            var hardwareName = hardware.Text;
            var modelName = hardware.DetectedModelName;
            hardwareName_Lb.Text = hardwareName;
            hardwareModel_Lb.Text = modelName;

            // Site
            SetSiteIcon(hardwareIcon_Pb, hardwareName_Lb, hardware.Text);

            // The prefix is Security.Https when HttpsEnabled is true and Security.Http otherwise,
            // followed by the IP address.
            hardwareIp_Lb.Text = $"{(!hardware.HttpsEnabled ? $"{Security.Http}" : $"{Security.Https}")}{hardware.IpAddress}";
            hardwareMac_Lb.Text = hardware.MacAddress;
            
            var nodes = hardware.Nodes.FlattenTree();
            var cameraInfo = nodes.Where(x => x.Type == NodeType.Camera).ToList();
            var totalCamerasReadyToRecord = cameraInfo.Count(x => x.IsRecordingActive());
            var microphoneInfo = nodes.Where(x => x.Type == NodeType.Microphone).ToList();
            var totalMicrophonesReadyToRecord = microphoneInfo.Count(x => x.IsRecordingActive());

            bool detectedSupportsOperations = false;
            // Only the first device of the hardware decides whether the reboot and autofocus
            // controls are offered.
            var device = _hardwareSelected?.Devices.FirstOrDefault();
            if (device != null)
            {
                if (HardwareControlSupport.IsRebootAvailable(device.MacAddress))
                {
                    rebootPanel_Pn.Visible = true;
                    detectedSupportsOperations = HardwareControlSupport.IsAutofocusAvailable(device.MacAddress, device.DetectedModelName);
                    autofocusButton_Bt.Visible = autofocusLabelButton_Bt.Visible = detectedSupportsOperations;

                    // The panel is 74 high with the autofocus row and 34 without it.
                    rebootPanel_Pn.Height = detectedSupportsOperations ? 74 : 34;
                }
            }

            hardwareCamerasCount_Lb.Text = cameraInfo.Count.ToCultureFormatString();
            hardwareCamerasReadyToRecord_Lb.Text = totalCamerasReadyToRecord.ToCultureFormatString();
            hardwareCamerasHaveErrors_Lb.Text = (cameraInfo.Count - totalCamerasReadyToRecord).ToCultureFormatString();

            hardwareMicrophonesCount_Lb.Text = microphoneInfo.Count.ToCultureFormatString();
            hardwareMicrophonesReadyToRecord_Lb.Text = totalMicrophonesReadyToRecord.ToCultureFormatString();
            hardwareMicrophonesHaveErrors_Lb.Text = (microphoneInfo.Count - totalMicrophonesReadyToRecord).ToCultureFormatString();

            
            username_Lb.Text = _hardwareSelected?.Username;
            // Always ten mask characters, whatever the stored password is. The password itself is
            // never read here.
            password_Lb.Text = new string('●', 10);
            passwordPanel_Pn.Visible = true;
            
            // Only the camera nodes are passed on, so microphones are left out of the user
            // refresh.
            SetUsers(cameraInfo);

            stackedProperties_Pv.SelectedIndex = 2;

            IsLoadingControl = false;

            detailsScrolling_Pnl.Visible = true;
        }

        /// <summary>
        /// Shows one device on page 3. Cameras get stream, reboot, group, storage and user details,
        /// and other device types have those panels hidden.
        /// </summary>
        private void SetDataToDeviceDetail(
            CustomRadTreeNode node)
        {
            // Detail

            var detail = node;

            IsLoadingControl = true;

            ResetUI();

            detailName_Lb.Text = detail.Text;
            detailModel_Lb.Text = detail.DetectedModelName;
            SetSiteIcon(detailIcon_Pb, detailName_Lb, detail.Text);
            detailIp_Lb.Text = $"{(!detail.HttpsEnabled ? $"{Security.Http}" : $"{Security.Https}")}{detail.IpAddress}";
            _hardwareSelected = Instance.Data.Sites[detail.SiteId].Hardware.FirstOrDefault(x => x.Id == detail.HardwareId);
            usernameDetail_Lb.Text = _hardwareSelected?.Username;
            // This writes password_Lb, the same label the hardware page uses.
            password_Lb.Text = new string('●', 10);

            if (detail.Type == NodeType.Camera)
            {
                // The device is matched by ChannelId against the node's DeviceId, and its stream
                // with StreamId 0 is taken as the active one.
                var device = _hardwareSelected?.Devices.FirstOrDefault(x => x.ChannelId == detail.DeviceId);
                var activeStream = device?.StreamsActive.FirstOrDefault(x => x.StreamId == 0); // Active stream should be 0

                if (activeStream != null)
                {
                    streamInfo_Pn.Visible = true;
                    streamId_Lb.Text = activeStream.Name.ToUpper();
                    // Each empty or null stream field is shown as "N/A".
                    streamCodec_Lb.Text = !string.IsNullOrEmpty(activeStream.Codec) ? activeStream.Codec : "N/A";
                    streamResolution_Lb.Text = !string.IsNullOrEmpty(activeStream.ResolutionValue) ? activeStream.ResolutionValue : "N/A";
                    streamFPS_Lb.Text = !string.IsNullOrEmpty(activeStream.Fps) ? activeStream.Fps : "N/A";
                    // "Stream" is removed from the mode name, so a value such as "MainStream"
                    // shows as "Main".
                    streamMode_Lb.Text = !string.IsNullOrEmpty(activeStream.StreamingMode) ? activeStream.StreamingMode.Replace("Stream", "") : "N/A";
                }

                if (device != null)
                {
                    if(HardwareControlSupport.IsRebootAvailable(device.MacAddress))
                    {
                        rebootPanelDetail_Pn.Visible = true;
                        bool detectedSupportsOperations = HardwareControlSupport.IsAutofocusAvailable(device.MacAddress, device.DetectedModelName);
                        autofocusButtonDetail_Bt.Visible = autofocusLabelButtonDetail_Bt.Visible = detectedSupportsOperations;

                        // On this page the panel is 74 high with autofocus and 38 without it.
                        rebootPanelDetail_Pn.Height = detectedSupportsOperations ? 74 : 38;
                    }
                }

                passwordDetailPanel_Pn.Visible = true;
                deviceUsers_Pn.Visible = true;
                
                SetUserQuantity(siteId, detail.Name);

                // Takes the server matching the node's ServerId, then its statistics entry with
                // the same ServerId and a ChannelId equal to the node's DeviceId.
                var storageData = Instance.Data.Sites[siteId].Servers.FirstOrDefault(x => x.ServerId == detail.ServerId)?.DeviceStatistics
                    .FirstOrDefault(x => x.ServerId == detail.ServerId && x.ChannelId == detail.DeviceId);
                // A UsedSpace of zero is treated like a missing entry and shows the placeholder
                // text on a silver background.
                if (storageData != null && storageData.UsedSpace > 0)
                {
                    storageSize_Lb.Text = storageData.UsedSpace.GetBytesReadable();
                    // The color is chosen from the formatted size text, not from the raw byte
                    // count.
                    storageSize_Lb.BackColor = CameraStorageEntry.GetSizeColor(storageSize_Lb.Text);
                    noDataAvailable_Lb.Visible = false;
                }
                else
                {
                    storageSize_Lb.Text = "No data avaliable";
                    storageSize_Lb.BackColor = Color.Silver;
                    noDataAvailable_Lb.Visible = true;
                }

                // The marker is placed at x = 2, level with the storage title, and is made visible
                // in both branches.
                noDataAvailable_Pt.Location = new Point(2, storageSizeTitle_Lb.Location.Y);
                noDataAvailable_Pt.Visible = true;

                // The single camera node is wrapped in a list so it can share SetUsers with the
                // hardware path.
                SetUsers(new List<CustomRadTreeNode> { detail });
            }
            else
            {
                credentialsDetailPanel_Pn.Visible = false;
                passwordDetailPanel_Pn.Visible = false;
                deviceUsers_Pn.Visible = false;
                streamInfo_Pn.Visible = false;
            }

            stackedProperties_Pv.SelectedIndex = 3;
            IsLoadingControl = false;
        }

        /// <summary>
        /// Lists the site's basic-user groups, skipping those named "All Servers" or "Default". It
        /// shows their count and adds one docked label per group.
        /// </summary>
        private void SetUserQuantity(Guid siteId, string siteName)
        {
            var groups = Instance.Data.Sites[siteId].Groups
                .Where(x => x.Name != "All Servers" && x.Name != "Default" && x.IsBasicUsers)
                .ToList();
            var quantity = groups.Count;
            userQuantity_Lb.Text = quantity.ToString();

            // Suspending layout lets the panel lay out once after all labels are added, instead of
            // once per label.
            deviceUsers_Pn.SuspendLayout();
            foreach (var group in groups)
            {
                var userLabel = new DeviceGroupLabel(group.Id, group.Name, group.Path);
                deviceUsers_Pn.Controls.Add(userLabel);
                userLabel.Dock = DockStyle.Top;
            }
            deviceUsers_Pn.ResumeLayout();
        }

        /// <summary>
        /// Stores the nodes in _nodes for OnTimedEvent, then starts a new timer that fires once
        /// after 1000 ms because AutoReset is false.
        /// </summary>
        private void SetUsers(List<CustomRadTreeNode> nodes)
        {
            _nodes = nodes;

            // Timer
            _refresch = new Timer();
            _refresch.Interval = 1000; // 1 second
            _refresch.AutoReset = false;
            // No SynchronizingObject is set, so Elapsed is raised on a thread-pool thread and not
            // on the UI thread.
            _refresch.Elapsed += OnTimedEvent;
            _refresch.Start();
        }
    }
}
