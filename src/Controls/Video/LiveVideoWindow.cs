/*
 * Shows one camera from the video client SDK in a form. The user can switch between live view and
 * recorded playback, pick a stream, step or fast-move through recordings, take snapshots, and send
 * reboot, autofocus and zoom requests to the device. The constructor stores the device, its camera
 * item and an edge-control manager, then InitializeVideo registers two message receivers, fills
 * the stream list and ties a new ImageViewerControl to a private playback controller. Every
 * playback and mode action is a message sent to that controller's FQID, while device actions run
 * on BackgroundWorker threads. Unload, run when the form closes, releases the receivers,
 * controller and viewer.
 */
using TaltaVo.Models;

using log4net;

using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Edge;
using ManagementToolbox.Providers.Utils;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;

using Message = VideoOS.Platform.Messaging.Message;

namespace ManagementToolbox.Controls.Video
{
	public partial class LiveVideoWindow : Form
	{
		/// <summary>
		/// Log4Net
		/// </summary>
		protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The camera whose FQID the viewer connects to; LiveModeToggleSwitch_ValueChanged does
		/// nothing while it is null.
		/// </summary>
		private readonly Item _cameraItem;
        private readonly Guid _siteId;

        /// <summary>
        /// Source of the window title, stream names, MAC address and model used to decide which
        /// hardware buttons appear.
        /// </summary>
        private readonly DeviceModel _deviceModel = null;
        private readonly IEdgeControlManager _edgeControl = null;
		private ImageViewerControl _imageViewerControl;
        /// <summary>
        /// Playback controller created for this window alone; every mode change and playback
        /// command is addressed to it, and Unload releases it.
        /// </summary>
        private FQID _playbackControllerFqid;
        /// <summary>
        /// A value of 0 means that direction is idle. Each fast button resets the other direction
        /// first, so at most one of these is nonzero after a click.
        /// </summary>
        private int _fastForwardSpeed = 0, _fastRewindSpeed = 0;
        private int _playbackSpeed;
        /// <summary>
        /// Index of the stream the viewer is connected to; the dropdown handler reconnects only
        /// when the selection differs from it.
        /// </summary>
        private int _selectedStreamIndex = 0;
        /// <summary>
        /// Registration handles returned by RegisterReceiver, kept so Unload can unregister them
        /// and then null them.
        /// </summary>
        private object _currentTimeReceiver;
        private object _playbackCommandReceiver;

        private IContainer components;
        private RadPanel radPanel1;
        private RadToggleSwitch liveModeToggleSwitch;
        private RadPanel playbackControlsPanel;
        private Button fastForwardButton;
        private ToolTip toolTip;
        private RadPanel radPanel2;
        private RadPanel radPanel3;
        private RadPanel radPanel4;
        private RadPanel radPanel5;
        private RadLabel radLabel1;
        private RadButton radButton1;
        private RadButton radButton2;
        private RadPanel radPanel6;
        private RadLabel radLabel2;
        private RadLabel fastForwardSpeedLabel;
        private RadLabel fastRewindSpeedLabel;
        private Button fastRewindButton;
        private RadLabel radLabel3;
        private Button startStopButton;
        private RadButton radButton3;
        private RadButton radButton4;
        private RadButton radButton5;
        private RadButton radButton6;
        private RadPanel radPanel7;
        private RadPanel radPanel8;
        private RadLabel capturedTimeLabel;
        private SaveFileDialog saveFileDialog;
        private RadLabel radLabel4;
        private RadLabel radLabel5;
        private RadLabel radLabel6;
        private Button button1;
        private Button button2;
        private RadDropDownList streamDropDownList;
        private RadPanel autofocusPanel;
        private RadButton rebootButton;
        private RadButton radButton7;
        private RadButton radButton8;
        private RadButton radButton9;

        /// <summary>
        /// Ceiling checked before doubling a fast speed; see FastForwardButton_Click for the
        /// resulting sequence.
        /// </summary>
        private int _maxSpeed = 132;
        public LiveVideoWindow()
        {
            // Builds only the designed controls; no camera is attached and InitializeVideo is not
            // run.
            InitializeComponent();
        }
        public LiveVideoWindow(IEdgeControlManager edgeControl, DeviceModel deviceModel, Item item)
        {
            InitializeComponent();
            this._edgeControl = edgeControl;
            this._deviceModel = deviceModel;
            this._cameraItem = item;
            this._siteId = deviceModel.SiteId;
            this._playbackSpeed = 2;
            this._selectedStreamIndex = 0;
            // Starts the form in live mode, which UpdateHardwareControls reads when deciding
            // whether autofocus is shown.
            this.liveModeToggleSwitch.Value = true;
            InitializeVideo();
        }

        private void InitializeVideo()
        {
            // Any failure during setup is logged and leaves the form open without video.
            try
            {
                // Register handler for Clients 'Current time/date' messages
                _currentTimeReceiver = EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(OnCurrentTimeIndication), new MessageIdFilter(MessageId.Control.ImageInfoChangedIndication));

                // Register handler for playback messages send in clients for playback control
                _playbackCommandReceiver = EnvironmentManager.Instance.RegisterReceiver(new MessageReceiver(OnPlaybackCommand), new MessageIdFilter(MessageId.System.PlaybackCommand));

                Text = _deviceModel.Name;

                // Runs before the viewer exists, so the dropdown's selection-change handler
                // returns early while the list is filled and no reconnect happens.
                PopulateStreams();

                // The controller must exist before the viewer, because the viewer is bound to its
                // FQID on the next lines.
                _playbackControllerFqid = ClientControl.Instance.GeneratePlaybackController();

                _imageViewerControl = ClientControl.Instance.GenerateImageViewerControl();

                _imageViewerControl.PlaybackControllerFQID = _playbackControllerFqid;
                _imageViewerControl.CameraFQID = _cameraItem.FQID;

                ConfigureImageViewer();

                _imageViewerControl.Load += new EventHandler(ImageViewerControl_Load);

                // With Fill docking, BringToFront puts the viewer at the front of the z-order, so
                // it is laid out last and takes whatever space the docked panels leave.
                Controls.Add(_imageViewerControl);
                _imageViewerControl.Dock = DockStyle.Fill;
                _imageViewerControl.BringToFront();


                // Sets the initial visibility of the reboot button and autofocus panel for this
                // device.
                UpdateHardwareControls();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Subscribes the image events and sets display options before the viewer loads. The
        /// requested resolution is the form's size at this moment, at 25 frames per second.
        /// </summary>
        private void ConfigureImageViewer()
        {
            _imageViewerControl.RecordedImageReceivedEvent += new RecordedImageReceivedHandler(ImageViewerControl_RecordedImageReceived);
            _imageViewerControl.ImageOrPaintInfoChanged += new EventHandler(ImageViewerControl_ImageOrPaintInfoChanged);
            _imageViewerControl.EnableVisibleTimeStamp = true;
            _imageViewerControl.EnableLiveStreamInformation = true;
            _imageViewerControl.EnableNextImageReceivedEvent = true;
            _imageViewerControl.EnableVisibleLiveIndicator = true;
            _imageViewerControl.MaintainImageAspectRatio = true;
            _imageViewerControl.EnableVisibleHeader = true;
            _imageViewerControl.EnableVisibleCameraName = false;
            _imageViewerControl.EnableDigitalZoom = true;
            _imageViewerControl.EnableMouseControlledPtz = true;
            _imageViewerControl.EnableScrollWheel = true;
            _imageViewerControl.Maximized = true;
            _imageViewerControl.SetVideoQuality(100);
            _imageViewerControl.SetImageQuality(100);
            _imageViewerControl.Selected = true;
            _imageViewerControl.SetVideoResolutionAndFPS(new Size(Width, Height), ImageViewerControl.FPSRate._25);
        }


        /// <summary>
        /// Fills the dropdown with the stream types the camera offers, storing each type's Id as
        /// the item value. The type whose name matches the device's default live stream, ignoring
        /// case, becomes the selection. If no stream is marked default, defaultLiveStream is null,
        /// no name matches and index 0 is kept; when names repeat, the last match wins.
        /// </summary>
        private void PopulateStreams()
        {
            var streamItems = new System.Collections.Generic.List<RadListDataItem>();

            var streamDataSource = new StreamDataSource(_cameraItem);
            DeviceStreamModel defaultLiveStream = _deviceModel.StreamsAvailable.FirstOrDefault(stream => stream.DefaultLiveStream);

            int index = 0;
            foreach (DataType dataType in streamDataSource.GetTypes())
            {
                streamItems.Add(CommonHelper.GetMenuItem(dataType.Name, dataType.Id));
                if (dataType.Name.Equals(defaultLiveStream?.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    _selectedStreamIndex = index;
                }
                index++;
            }

            streamDropDownList.DataSource = streamItems;
            streamDropDownList.SelectedIndex = _selectedStreamIndex;
        }

        private void ImageViewerControl_ImageOrPaintInfoChanged(object sender, EventArgs e)
        {
        }

        private void ImageViewerControl_RecordedImageReceived(object sender, RecordedImageReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Runs once the viewer control loads. It initializes and connects the viewer, then puts
        /// the controller into live mode. Exceptions are swallowed so a load failure does not close
        /// the form.
        /// </summary>
        private void ImageViewerControl_Load(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ImageViewerControl imageViewer))
                    return;

                imageViewer.Initialize();
                imageViewer.Connect();
                object result = EnvironmentManager.Instance.SendMessage(new Message(MessageId.System.ModeChangeCommand, Mode.ClientLive), _playbackControllerFqid);
            }
            catch { }
        }

        /// <summary>
        /// Switches the viewer to the chosen stream by disconnecting, setting StreamId and
        /// reconnecting.
        /// </summary>
        private void StreamDropDownList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Do we have a new value and if VideoSource control initialized
            if (_selectedStreamIndex != streamDropDownList.SelectedIndex && _imageViewerControl != null)
            {
                // Items whose value is missing or not a Guid are ignored, and _selectedStreamIndex
                // stays unchanged.
                if (!(streamDropDownList.SelectedValue is RadListDataItem item) || item.Value == null || !Guid.TryParse(item.Value.ToString(), out Guid result))
                {
                    return;
                }

                _imageViewerControl.Disconnect();
                _imageViewerControl.StreamId = result;
                _imageViewerControl.Connect();

                // Recorded only after a successful reconnect, so a rejected selection is retried
                // on the next change.
                _selectedStreamIndex = streamDropDownList.SelectedIndex;
            }
        }

        /// <summary>
        /// Flips between live and playback. It updates hardware buttons, shows the playback panel
        /// only in playback, sends ModeChangeCommand to the controller and toggles the live
        /// indicator. SetLiveState then sends "Live" and relabels the start/stop button.
        /// </summary>
        private void LiveModeToggleSwitch_ValueChanged(object sender, EventArgs e)
        {
            if (_cameraItem == null)
                return;

            // Layout is suspended so the panel and button visibility changes are applied in one
            // pass.
            this.SuspendLayout();

            UpdateHardwareControls();

            playbackControlsPanel.Visible = !liveModeToggleSwitch.Value;

            Mode mode = (liveModeToggleSwitch.Value == true) ? Mode.ClientLive : Mode.ClientPlayback;

            object result = EnvironmentManager.Instance.SendMessage(new Message(MessageId.System.ModeChangeCommand, mode), _playbackControllerFqid);

            _imageViewerControl.EnableVisibleLiveIndicator = (mode == Mode.ClientLive);

            this.ResumeLayout();

            SetLiveState();
        }

        /// <summary>
        /// Reboot depends only on the MAC address. Autofocus is also hidden whenever the toggle is
        /// in playback mode, whatever the device supports.
        /// </summary>
        private void UpdateHardwareControls()
        {
            rebootButton.Visible = HardwareControlSupport.IsRebootAvailable(_deviceModel.MacAddress);
            autofocusPanel.Visible = (liveModeToggleSwitch.Value) ? HardwareControlSupport.IsAutofocusAvailable(_deviceModel.MacAddress, _deviceModel.DetectedModelName) : false;
        }

        /// <summary>
        /// The button's text carries the state. "Start" means following live, so a click pauses
        /// into playback. Any other text sends "Live" and returns to following live.
        /// </summary>
        private void StartStopButton_Click(object sender, EventArgs e)
        {
            if (startStopButton.Text.Equals("Start", StringComparison.InvariantCultureIgnoreCase))
            {
                // Start
                StartPlayback();
            }
            else
            {
                // STOP
                StopPlayback();
            }
        }

        /// <summary>
        /// Clears both fast modes and sends "Stop", leaving the recording paused with the button
        /// reading "Stop". A reset of an active fast mode also sends "Stop", so the command may go
        /// out more than once.
        /// </summary>
        private void StartPlayback()
        {
            ResetFastRewind();
            ResetFastForward();
            SetPlayingState();
        }

        private void StopPlayback()
        {
            ResetFastRewind();
            ResetFastForward();
            SetLiveState();
        }

        /// <summary>
        /// Each click doubles the speed, starting from 1 when idle. From 0 the clicks give 2, 4, 8,
        /// 16, 32, 64, 128, then 256, since 128 is still below _maxSpeed. The next click finds 256
        /// not below 132 and stores -1.
        /// </summary>
        private void FastForwardButton_Click(object sender, EventArgs e)
        {
            // Fast Forward
            ResetFastRewind();
            int speed = _fastForwardSpeed < _maxSpeed ? Math.Max(1, _fastForwardSpeed) * 2 : -1;
            _fastForwardSpeed = speed;
            if (speed == -1)
            {
                // The speed is -1 here, so ResetFastForward sees a nonzero value, sets it back to
                // 0, clears the label and sends "Stop".
                ResetFastForward();
                return;
            }
            fastForwardButton.ForeColor = Color.Orange;
            fastForwardSpeedLabel.Text = String.Format("{0}X", _fastForwardSpeed.ToString());
            // Sends "Fast" with the new multiplier, shown in the label as, for example, "8X".
            SendPlaybackCommand("Fast", _fastForwardSpeed);
        }

        /// <summary>
        /// Same doubling and reset cycle as fast forward, sending "Rewind" with the speed.
        /// </summary>
        private void FastRewindButton_Click(object sender, EventArgs e)
        {
            // Fast Rewind
            ResetFastForward();
            int speed = _fastRewindSpeed < _maxSpeed ? Math.Max(1, _fastRewindSpeed) * 2 : -1;
            _fastRewindSpeed = speed;
            if(speed == -1)
            {
                ResetFastRewind();
                return;
            }
            fastRewindButton.ForeColor = Color.Orange;
            fastRewindSpeedLabel.Text = String.Format("{0}X", _fastRewindSpeed.ToString());
            SendPlaybackCommand("Rewind", _fastRewindSpeed);
        }

        /// <summary>
        /// Each step button first clears any fast mode and sends "Stop", then sends its own
        /// command. Here "Play" follows immediately.
        /// </summary>
        private void PlayButton_Click(object sender, EventArgs e)
        {
            // PLAY
            StopFastPlayback();
            SendPlaybackCommand("Play");
        }

        private void PauseButton_Click(object sender, EventArgs e)
        {
            // PAUSE
            StopFastPlayback();
            SendPlaybackCommand("Stop");
        }

        private void PreviousFrameButton_Click(object sender, EventArgs e)
        {
            // GO to Previons Frame
            StopFastPlayback();
            SendPlaybackCommand("Previous");
        }

        private void NextFrameButton_Click(object sender, EventArgs e)
        {
            // GO to Next Frame
            StopFastPlayback();
            SendPlaybackCommand("Next");
        }

        private void PreviousSequenceButton_Click(object sender, EventArgs e)
        {
            // Go Back to Prev Sequence
            StopFastPlayback();
            SendPlaybackCommand("BackSequence");
        }

        private void NextSequenceButton_Click(object sender, EventArgs e)
        {
            // go to next Sequence
            StopFastPlayback();
            SendPlaybackCommand("ForwardSequence");
        }

        /// <summary>
        /// Same steps as StartPlayback; used by the step buttons so fast modes are cleared before
        /// the next command.
        /// </summary>
        private void StopFastPlayback()
        {
            ResetFastRewind();
            ResetFastForward();
            SetPlayingState();
        }

        /// <summary>
        /// Returns at once when already idle, so no "Stop" is sent. Otherwise it restores the
        /// button and label and sends "Stop".
        /// </summary>
        private void ResetFastForward()
        {
            if (_fastForwardSpeed == 0)
                return;

            _fastForwardSpeed = 0;
            fastForwardButton.ForeColor = Color.White;
            fastForwardSpeedLabel.Text = string.Empty;
            SetPlayingState();
        }

        private void ResetFastRewind()
        {
            if (_fastRewindSpeed == 0)
                return;

            _fastRewindSpeed = 0;
            fastRewindButton.ForeColor = Color.White;
            fastRewindSpeedLabel.Text = string.Empty;
            SetPlayingState();
        }

        /// <summary>
        /// Relabels the start/stop button and pauses playback on the controller.
        /// </summary>
        private void SetPlayingState()
        {
            startStopButton.Text = "Stop";

            SendPlaybackCommand("Stop");
        }

        /// <summary>
        /// Relabels the start/stop button and tells the controller to follow live video.
        /// </summary>
        private void SetLiveState()
        {
            startStopButton.Text = "Start";

            SendPlaybackCommand("Live");
        }

        /// <summary>
        /// Builds PlaybackCommandData with the command text and, when a speed is given, its value
        /// as a double. It then sends the data as a PlaybackCommand message to this window's
        /// controller only.
        /// </summary>
        private void SendPlaybackCommand(string command, int? speed = null)
        {
            PlaybackCommandData playbackCommand = new PlaybackCommandData
            {
                Command = command
            };
            if(speed != null) playbackCommand = new PlaybackCommandData { Command = command, Speed = Convert.ToDouble(speed) };
            
            object result = EnvironmentManager.Instance.SendMessage(new Message(MessageId.System.PlaybackCommand, playbackCommand), _playbackControllerFqid);
        }

        /// <summary>
        /// Receives ImageInfoChangedIndication messages, whose data is a DateTime; it is converted
        /// to local time for display.
        /// </summary>
        private object OnCurrentTimeIndication(Message message, FQID destination, FQID sourceFQID)
        {
            DateTime capturedTime = ((DateTime)message.Data).ToLocalTime();

            // Receivers can be called off the UI thread, so the label update is posted to the
            // form's thread with BeginInvoke rather than run directly.
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action(() => SetUpdateCapturedCameraText(capturedTime)));
            }
            else
            {
                SetUpdateCapturedCameraText(capturedTime);
            }
            return null;
        }

        /// <summary>
        /// Fills the label that snapshots later stamp as the capture time, then repaints the
        /// viewer.
        /// </summary>
        private void SetUpdateCapturedCameraText(DateTime capturedTime)
        {
            capturedTimeLabel.Text = capturedTime.ToCultureFormatString();
            _imageViewerControl.Invalidate();
        }

        private object OnPlaybackCommand(Message message, FQID destination, FQID sourceFQID)
        {
            // See if the message is a command for our playbackController, and is not just echoed back out to us from the network.
            if (_playbackControllerFqid != null && _playbackControllerFqid.EqualGuids(sourceFQID) && message.Data is PlaybackCommandData)
            {
            }
            return null;
        }

        /// <summary>
        /// Closing the form is what triggers cleanup; Dispose handles only the designer components.
        /// </summary>
        private void LiveVideoWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Unload();
        }

        /// <summary>
        /// Unregisters both receivers and releases the controller, nulling each so a repeated call
        /// skips them. It then detaches, disconnects, closes and disposes the viewer, and any
        /// exception is swallowed.
        /// </summary>
        public void Unload()
        {
            try
            {
                if (_currentTimeReceiver != null)
                {
                    EnvironmentManager.Instance.UnRegisterReceiver(_currentTimeReceiver);
                    _currentTimeReceiver = null;
                }
                if (_playbackCommandReceiver != null)
                {
                    EnvironmentManager.Instance.UnRegisterReceiver(_playbackCommandReceiver);
                    _playbackCommandReceiver = null;
                }

                if (_playbackControllerFqid != null)
                {
                    ClientControl.Instance.ReleasePlaybackController(_playbackControllerFqid);
                    _playbackControllerFqid = null;
                }

                _imageViewerControl.Load -= new EventHandler(ImageViewerControl_Load);
                _imageViewerControl.Disconnect();
                _imageViewerControl.Close();

                _imageViewerControl.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Copies the frame now on screen, stamped with the device name and capture time, to the
        /// clipboard. The bitmap is disposed after the copy.
        /// </summary>
        private void CopyImageButton_Click(Object sender, EventArgs e)
        {
            using (Bitmap bitmap = _imageViewerControl.GetCurrentDisplayedImageAsBitmap())
            {
                DrawHeader(bitmap, _deviceModel.Name, capturedTimeLabel.Text);
                Clipboard.SetImage(bitmap);
            }

            Notification.ShowAlert(this, "Image was copied to the clipboard.", string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
        }

        /// <summary>
        /// Asks for a path and writes the on-screen frame there as PNG, with the same header as the
        /// clipboard copy. A cancelled dialog saves nothing and shows no alert.
        /// </summary>
        private void SaveImageButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = "png files (*.png)|*.png";
            saveFileDialog.Filter = "png files (*.png)|*.png";
            saveFileDialog.CheckFileExists = false;
            string fileName = $"{_deviceModel.Name} Snapshot";
            saveFileDialog.FileName = fileName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (Bitmap bitmap = _imageViewerControl.GetCurrentDisplayedImageAsBitmap())
                {
                    DrawHeader(bitmap, _deviceModel.Name, capturedTimeLabel.Text);

                    bitmap.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
                }
                Notification.ShowAlert(this, "Image Saved Successfully", fileName, NotificationType.MessageSuccess, NotificationPosition.BottomRight);
            }
        }

        /// <summary>
        /// Draws the device name at (10,10) and the time at (10,35) in white 12-point Arial. The
        /// current local time is used when no capture time has been received, leaving the label
        /// empty.
        /// </summary>
        private void DrawHeader(Bitmap bitmap, String deviceName, String capturedTime)
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font("Arial", 12))
            {
                graphics.DrawString(deviceName, font, Brushes.White, new PointF(10, 10));
                string timeText = String.IsNullOrEmpty(capturedTime) ? DateTime.Now.ToCultureFormatString() : capturedTime;
                graphics.DrawString(timeText, font, Brushes.White, new PointF(10, 35));
            }
        }

        /// <summary>
        /// Asks for confirmation first; only a No answer stops it. The device call then runs on a
        /// background thread while the form shows a wait cursor.
        /// </summary>
        private void RebootButton_Click(Object sender, EventArgs e)
        {
            var informationMessage = $"Turn ON the 4600Ks LCD backlight.\n\nDevice Name: {_deviceModel.HardwareName}";
            if (Notification.ShowDialog(this, "LCD Backlight!", informationMessage, NotificationType.MessageQuestion, NotificationButton.YesNo) == DialogResult.No) return;


            BackgroundWorker worker = new BackgroundWorker();

            // The catch covers only setting up the worker. An exception inside RebootWorker_DoWork
            // is caught by BackgroundWorker and passed to the completed handler instead.
            try
            {
                Cursor = Cursors.WaitCursor;

                worker.DoWork += new DoWorkEventHandler(RebootWorker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RebootWorker_RunWorkerCompleted);

                if (!worker.IsBusy)
                {
                    worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message);
                worker.CancelAsync();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the device's autofocus on a background thread with a wait cursor; the completed
        /// handler restores the cursor and shows a notice.
        /// </summary>
        private void AutofocusButton_Click(Object sender, EventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            try
            {
                Cursor = Cursors.WaitCursor;

                worker.DoWork += new DoWorkEventHandler(AutofocusWorker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AutofocusWorker_RunWorkerCompleted);

                if (!worker.IsBusy)
                {
                    worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message);
                worker.CancelAsync();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Zooms out by 10 steps. The alert shows as soon as the worker starts, not when the device
        /// call returns.
        /// </summary>
        private void ZoomOutButton_Click(Object sender, EventArgs e)
        {
            // ZOOM OUT
            Zoom(-10);
            Notification.ShowAlert(this, $"Zoom Out Successfully", string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
        }

        private void ZoomInButton_Click(Object sender, EventArgs e)
        {
            // ZOOM IN
            Zoom(10);
            Notification.ShowAlert(this, $"Zoom In Successfully", string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
        }

        /// <summary>
        /// Sends a signed zoom step to the device on a background thread. The cursor is restored on
        /// completion, whether or not the call failed.
        /// </summary>
        private void Zoom(Int32 zoomStep)
        {
            BackgroundWorker worker = new BackgroundWorker();
            try
            {
                Cursor = Cursors.WaitCursor;

                worker.DoWork += (workerSender, args) => _edgeControl.Zoom(_deviceModel, zoomStep);
                worker.RunWorkerCompleted += (workerSender, args) => this.Cursor = Cursors.Default;

                if (!worker.IsBusy)
                {
                    worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message);
                worker.CancelAsync();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes only the designed components; the viewer is disposed by Unload.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void RebootWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _edgeControl.Reboot(_deviceModel);
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes. It shows the alert and restores the
        /// cursor without checking e.Error, so it also runs when the call threw.
        /// </summary>
        private void RebootWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Notification.ShowAlert(this, "Device " + _deviceModel.HardwareName + " has been rebooted.", string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
            this.Cursor = Cursors.Default;
        }

        private void AutofocusWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _edgeControl.Autofocus(_deviceModel);
        }

        private void AutofocusWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Notification.ShowAlert(this, "Autofocus initiated.", string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
            this.Cursor = Cursors.Default;
        }
    }
}
