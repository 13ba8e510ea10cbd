/*
 * Fills the camera preview panels with live video or placeholder controls on each tick of a
 * System.Timers timer, sending every UI change through Invoke because the tick does not run on the
 * UI thread. It reads the shared previewCameraNodes, ActiveTab and SelectedSiteIndex state, and
 * looks up cameras in the site data and the VideoOS configuration. DisposeControls resets the view
 * by stopping the timer, unloading and disposing every preview control and clearing the cached
 * hardware item. The rest handles stream connect and disconnect, About links, copying the recorder
 * password and starting background workers for hardware actions.
 */
using TaltaVo.Models;
using VideoOS.Platform;
using ManagementToolbox.Components;
using ManagementToolbox.Controls.Video;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VideoOS.Platform.ConfigurationItems;
using Control = System.Windows.Forms.Control;

namespace ManagementToolbox.Controls.App
{
    public partial class DetailsView : UserControl
    {
        // Open cameras
        private void timerPreviewCameras_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The Hardware tab previews every node in previewCameraNodes; any other tab previews
            // only the first node, and each panel has its own "no active streams" picture box.
            Panel panelPreview = ActiveTab == DetailsViewTab.Hardware ? tabPagePreviewCameras : tabPageCameraPreview;
            PictureBox pictureBox = ActiveTab == DetailsViewTab.Hardware
                ? pictureBoxNoActiveStreamsHardware
                : pictureBoxNoActiveStreamsCamera;

            // Layout is suspended while controls are added so the panel does not relayout after
            // each one; ResumeLayout below must stay paired with this call.
            panelPreview?.Invoke(new MethodInvoker(delegate { panelPreview.SuspendLayout(); }));

            if (ActiveTab == DetailsViewTab.Hardware)
            {
                PreviewCameraCameras(tabPagePreviewCameras, previewCameraNodes);
            }
            else
            {
                PreviewCameraHardware(tabPageCameraPreview, previewCameraNodes.FirstOrDefault());
            }

            panelPreview?.Invoke(new MethodInvoker(delegate { panelPreview.ResumeLayout(); }));

            pictureBox?.Invoke(new MethodInvoker(delegate
            {
                // The panel is not cleared here, so the placeholder image shows only when the
                // panel holds no controls at all, whether added on this tick or earlier.
                pictureBox.Visible = panelPreview.Controls.Count == 0;
            }));
        }

        // Add preview camera
        private void PreviewCameraCameras(Control control, List<CustomRadTreeNode> lstNode)
        {
            // An empty node list adds nothing; a null list would throw here rather than return.
            if (control == null || !lstNode.Any()) return;

            // The enabled flag is read from the first node's parent and applied to every node in
            // the list.
            bool isParentEnable = ((CustomRadTreeNode) lstNode.First().Parent).IsEnabled;

            // Nodes are sorted by Name, then by IsEnabled, where false sorts before true; the
            // second key only matters for equal names.
            foreach (CustomRadTreeNode node in lstNode.OrderBy(x => x.Name).ThenBy(x=> x.IsEnabled))
            {
                string id = node.Name;

                DeviceModel camera = GetCameraById(id);
                // The expected-enabled flag lets GetCameraItemById reload the configuration only
                // for cameras that should be available.
                Item cameraItem = GetCameraItemById(id, isParentEnable && node.IsEnabled);

                if (cameraItem != null)
                {
                    // Returns null when the video control cannot be built, in which case nothing
                    // is added for this node.
                    LiveVideoControl liveVideoControl = GetPreviewVideoControl(camera, cameraItem);

                    if (liveVideoControl != null)
                    {
                        control.Invoke(new MethodInvoker(delegate { control.Controls.Add(liveVideoControl); }));
                        // Controls.Add appends at the highest index; moving the control to index 0
                        // makes it dock below the earlier top-docked controls, so the sorted order
                        // runs top to bottom.
                        AddPictureBoxInsideCameraPreview(control, liveVideoControl);
                    }
                }
                else
                {
                    // Message choice: disabled hardware gives HardwareDisabled; enabled hardware
                    // with a disabled camera gives CameraDisabled; otherwise NoVideo. A camera
                    // missing from the site data shows an empty name.
                    NoVideoControl noVideo = GetNoVideoControl(camera != null ? camera.Name : string.Empty, id, isParentEnable ? node.IsEnabled == false? NoVideoControl.NoVideoMessage.CameraDisabled : NoVideoControl.NoVideoMessage.NoVideo : NoVideoControl.NoVideoMessage.HardwareDisabled);
                    control.Invoke(new MethodInvoker(delegate { control.Controls.Add(noVideo); }));
                    // A placeholder not already at index 0 is moved to index 1; for example, one
                    // appended at index 3 ends up at 1.
                    ResizeCameraPreview(control, noVideo);
                }
            }
        }

        // Add preview camera
        private void PreviewCameraHardware(Control control, CustomRadTreeNode node)
        {
            // Single-camera variant: the panel gets one control per call, so no child reordering
            // is done.
            if (node == null) return;

            string id = node.Name;

            // Hardware enabled state comes from the parent tree node, which must be a
            // CustomRadTreeNode for the cast to succeed.
            bool isHardwareEnable = ((CustomRadTreeNode)node.Parent).IsEnabled;

            DeviceModel camera = GetCameraById(id);
            Item cameraItem = GetCameraItemById(id, isHardwareEnable && node.IsEnabled);

            if (cameraItem != null)
            {
                LiveVideoControl liveVideoControl = GetPreviewVideoControl(camera, cameraItem);

                if (liveVideoControl != null)
                {
                    control?.Invoke(new MethodInvoker(delegate { control.Controls.Add(liveVideoControl); }));
                }
            }
            else
            {
                NoVideoControl noVideo = GetNoVideoControl(camera != null ? camera.Name : string.Empty, id, isHardwareEnable ? node.IsEnabled == false ? NoVideoControl.NoVideoMessage.CameraDisabled : NoVideoControl.NoVideoMessage.NoVideo : NoVideoControl.NoVideoMessage.HardwareDisabled);
                control?.Invoke(new MethodInvoker(delegate { control.Controls.Add(noVideo); }));
            }
        }

        // Get id camera
        private VideoOS.Platform.Item GetCameraItemById(string id, bool isEnable)
        {
            // Guid.Parse throws FormatException when the node name is not a GUID string.
            Guid cameraGuid = Guid.Parse(id);
            var cameraItem = Configuration.Instance.GetItem(cameraGuid, Kind.Camera);

            // A camera expected to be disabled that is not found goes straight to the placeholder
            // without a reload.
            if (isEnable && cameraItem == null)
            {
                // Reloads the selected site's configuration and retries the lookup once; if it is
                // still null, the caller shows a placeholder.
                VideoOS.Platform.SDK.Environment.ReloadConfiguration(BaseObject.Data.Sites[SelectedSiteIndex].SiteItem.FQID);
                cameraItem = Configuration.Instance.GetItem(cameraGuid, Kind.Camera);
            }

            return cameraItem;
        }

        private void AddPictureBoxInsideCameraPreview(Control control, Control correctControl)
        {
            if (control == null || control.Controls.Count == 0)
                return;

            // GetChildIndex throws ArgumentException if the control is not a child; callers pass a
            // control they have just added.
            int index = control.Controls.GetChildIndex(correctControl);

            if (index <= control.Controls.Count + 1)
            {
                control.Invoke(new MethodInvoker(delegate
                {
                    // Index 0 is the last position in the docking order for top-docked controls.
                    control.Controls.SetChildIndex(correctControl, 0);
                }));
            }
        }

        private void ResizeCameraPreview(Control control, Control correctControl)
        {
            if (control == null)
                return;
            
            // A control already at index 0 is left in place; any other index is moved to 1.
            int index = control.Controls.GetChildIndex(correctControl);

            if (index > 0)
            {
                control.Invoke(new MethodInvoker(delegate { control.Controls.SetChildIndex(correctControl, 1); }));
            }
        }

        private DeviceModel GetCameraById(string id)
        {
            // Matches on the string Id and returns null when no device matches; SelectedSiteIndex
            // must be a valid index into Sites.
            return BaseObject.Data.Sites[SelectedSiteIndex].Devices.FirstOrDefault(x => x.Id == id);
        }

        private NoVideoControl GetNoVideoControl(string name, string id, NoVideoControl.NoVideoMessage messageList)
        {
            // Name is set to the camera id so the placeholder can be found by key in a Controls
            // collection; width is fixed at 228 pixels.
            return new NoVideoControl(name, messageList)
            {
                Dock = DockStyle.Top,
                Width = 228,
                Tag = id, //the camera id
                Name = id
            };
        }

        private LiveVideoControl GetPreviewVideoControl(DeviceModel camera, Item cameraItem)
        {
            LiveVideoControl liveVideoControl = null;

            try
            {
                // Any exception from the constructor is swallowed and null is returned, so callers
                // simply skip that camera.
                liveVideoControl = new LiveVideoControl(BaseObject.EdgeControl, camera,
                    cameraItem)
                {
                    Dock = DockStyle.Top
                };
            }
            catch (Exception)
            {
            }

            return liveVideoControl;
        }

        private void DisposeControls()
        {
            // The timer is stopped first so no new tick begins repopulating the panels while they
            // are being emptied.
            timerPreviewCameras?.Stop();

            // back to startup form of RadForm
            pictureBoxNoActiveStreamsHardware.Visible = false;
            pictureBoxNoActiveStreamsCamera.Visible = false;

            tabPagePreviewCameras.Visible = false;

            // show start page
            panelInitial.Visible = true;
            zoomPictureBoxCameraHardware.Visible = false;
            zoomPictureBoxCameraCameras.Visible = false;

            // set back to default image
            radLabelHardwareImageName.Text = Resources.DefaultRecorderImageText;
            radLabelCameraImageName.Text = Resources.DefaultRecorderImageText;
            radLabelMasterDatabaseImageName.Text = Resources.DefaultRecorderImageText;
            radLabelFailoverImageName.Text = Resources.DefaultRecorderImageText;
            radLabelCertificateImageName.Text = Resources.DefaultRecorderImageText;

            // close and reset file and id
            tabPageFilePreview.Controls.Clear();
            
            // Clearing the cached hardware item forces GetTheRecorderPassword to fetch it again
            // for the next selection.
            lastHardwareItem = null;
            SelectedCameraForHardwareView = null;

            // hide buttons
            radButtonCopyPasswordHardware.Visible = false;
            radButtonProtect.Visible = false;

            // Stop stream video camera and hardware
            // clear any video stream open in hardware
            for (int i = tabPagePreviewCameras.Controls.Count - 1; i >= 0; i--)
            {
                // just in case we have more controls than videos
                if (tabPagePreviewCameras.Controls[i] is LiveVideoControl liveVideoControlHardwarePreview)
                {
                    // Live controls are unloaded before removal so their streams are released
                    // before Dispose.
                    DisconnectVideoStreams(liveVideoControlHardwarePreview);
                }
                // Iterating from the last index down keeps the remaining indices valid as each
                // control is removed.
                Control removedHardwareControl = tabPagePreviewCameras.Controls[i];
                tabPagePreviewCameras.Controls.Remove(removedHardwareControl);
                removedHardwareControl.Dispose();
            }

            // clear any video stream open in camera
            for (int i = tabPageCameraPreview.Controls.Count - 1; i >= 0; i--)
            {
                // just in case we have more controls than videos
                if (tabPageCameraPreview.Controls[i] is LiveVideoControl liveVideoControlCameraPreview)
                {
                    DisconnectVideoStreams(liveVideoControlCameraPreview);
                }
                Control removedCameraControl = tabPageCameraPreview.Controls[i];
                tabPageCameraPreview.Controls.Remove(removedCameraControl);
                removedCameraControl.Dispose();
            }

            // The file preview tab is removed by key only if it is present.
            if (radTabStripMainHardware.Controls.ContainsKey(Resources.FilePreview))
                radTabStripMainHardware.Controls.RemoveByKey(Resources.FilePreview);
        }

        /// <summary>
        /// true connects and false disconnects every live control in both panels; unlike
        /// DisposeControls, the controls stay in place.
        /// </summary>
        private void DisconnectVideoStreams(bool forceConnection)
        {
            // connect or disconnect any video stream open in hardware
            for (int i = tabPagePreviewCameras.Controls.Count - 1; i >= 0; i--)
            {
                // just in case we have more controls than videos
                if (tabPagePreviewCameras.Controls[i] is LiveVideoControl liveVideo)
                {
                    if (forceConnection)
                    {
                        liveVideo.Connect();
                    }
                    else
                    {
                        liveVideo.Disconnect();
                    }                                   
                }
            }

            // connect or disconnect any video stream open in camera
            for (int i = tabPageCameraPreview.Controls.Count - 1; i >= 0; i--)
            {
                // just in case we have more controls than videos
                if (tabPageCameraPreview.Controls[i] is LiveVideoControl liveVideo)
                {
                    if (forceConnection)
                    {
                        liveVideo.Connect();
                    }
                    else
                    {
                        liveVideo.Disconnect();
                    }
                }
            }
        }

        private void DisconnectVideoStreams(LiveVideoControl liveVideo)
        {
            // Overload of the same name that fully unloads one control; DisposeControls calls it
            // before disposing.
            liveVideo.Unload();
        }

        // Adjust height text
        private void SetHeightText(Control control, Control label, string text)
        {
            // Height 0 leaves the measured height unbounded at the label's width; for example, two
            // wrapped lines of 15 pixels give 30 + 20 = 50.
            Size textSize = TextRenderer.MeasureText(text, label.Font, new Size(label.Width, 0), TextFormatFlags.WordBreak);
            control.Height = textSize.Height + 20;
        }

        #region Events

        #region About

        // Uri link
        private void radLabelWebsite_Click(object sender, EventArgs e) => Process.Start(radLabelWebsite.Text);
        /// <summary>
        /// Process.Start with the label text opens the value through the shell.
        /// </summary>
        private void radLabelSource_Click(object sender, EventArgs e) => Process.Start(radLabelSource.Text);

        // Feedback
        private void radLabelFeedback_Click(object sender, EventArgs e)
        {
            // Starts the program named by Resources.OutlookLink with MailDisplay followed by the
            // feedback address as its arguments.
            new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = Resources.OutlookLink,
                    Arguments = Resources.MailDisplay + radLabelFeedbackEmail.Text
                }
            }.Start();
        }

        #endregion

        #region Hardware tab

        private void radTabStripMainHardware_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While _previewHardwareEnable is false, every tab change on this strip is cancelled.
            if (!_previewHardwareEnable)
            {
                e.Cancel = true;
            }
        }

        // Copy Password event
        private void radButtonCopyPasswordHardware_Click(object sender, EventArgs e)
        {
            if (SelectedCameraForHardwareView == null) return;

            // The wait cursor is restored below whether or not a password was found, because
            // GetTheRecorderPassword catches its own errors.
            Cursor = Cursors.WaitCursor;

            // Get Password
            var password = GetTheRecorderPassword();

            if (!string.IsNullOrEmpty(password))
            {
                // Only a non-empty password is copied; a failed lookup or missing password gives
                // no alert.
                Clipboard.SetText(password);
                Notification.ShowAlert(this, Resources.PasswordCopiedToClipboard, string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
            }

            Cursor = Cursors.Default;
        }

        private string GetTheRecorderPassword()
        {
            string password = string.Empty;
            try
            {
                // The hardware item is fetched once and cached in lastHardwareItem;
                // DisposeControls resets it to null.
                if (lastHardwareItem == null)
                {
                    var hardwarePropertiesById = BaseObject.Recorder.GetHardware(SelectedSiteIndex, SelectedCameraForHardwareView.ServerId, SelectedCameraForHardwareView.Id);
                    lastHardwareItem = hardwarePropertiesById.Value;
                }

                password = BaseObject.Passwords.GetHardwarePassword(lastHardwareItem);
            }
            catch (Exception ex)
            {
                // On any error, the error is logged and an empty string is returned.
                Logger.Error(ex);
            }

            return password;
        }

        // Edit hardware event
        private void radButtonProtect_Click(object sender, EventArgs e)
        {
            // Requires a selected item with at least one device.
            if (SelectedCameraForHardwareView == null || !SelectedCameraForHardwareView.Devices.Any())
                return;

            DialogResult result = Notification.ShowDialog(this, Resources.EditDevice,
                Resources.EditDeviceMessage + SelectedCameraForHardwareView.Name + Resources.EditDeviceMessage2,
                    NotificationType.MessageQuestion, NotificationButton.YesNo);

            // Only an explicit No stops here; any other dialog result starts the worker.
            if (result == DialogResult.No) return;

            // A new worker is created per click; in this method the cursor is put back only on the
            // catch path.
            BackgroundWorker backgroundWorker = new BackgroundWorker();

            try
            {
                Cursor = Cursors.WaitCursor;

                backgroundWorker.DoWork += bwProcessWorkOrder_DoWork;
                backgroundWorker.RunWorkerCompleted += bwProcessWorkOrder_RunWorkerCompleted;

                if (!backgroundWorker.IsBusy)
                    backgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message);
                backgroundWorker.CancelAsync();

                Cursor = Cursors.Default;
            }
        }

        private void radButtonHardwareDevice_Click(object sender, EventArgs e)
        {
            // Same worker pattern as the protect action, but with no confirmation dialog.
            if (SelectedCameraForHardwareView == null || !SelectedCameraForHardwareView.Devices.Any())
                return;

            BackgroundWorker backgroundWorker = new BackgroundWorker();

            try
            {
                Cursor = Cursors.WaitCursor;

                backgroundWorker.DoWork += bwProcessHardwareDevice_DoWork;
                backgroundWorker.RunWorkerCompleted += bwProcessHardwareDevice_RunWorkerCompleted;

                if (!backgroundWorker.IsBusy)
                    backgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message);
                backgroundWorker.CancelAsync();

                Cursor = Cursors.Default;
            }
        }

        // just test
        private void radButtonTest_Click(object sender, EventArgs e)
        {
            SetProgress(10);

            // With no devices, device is null and the null-conditional puts no hardware name into
            // the message.
            DeviceModel device = SelectedCameraForHardwareView.Devices.FirstOrDefault();

            Notification.ShowAlert(this, Resources.TestHardwareMessage + device?.HardwareName + Resources.TestHardwareMessageEnd, string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
        }

        #endregion

        #endregion
    }
}
