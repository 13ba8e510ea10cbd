/*
 * Embeds a VideoOS ImageViewerControl that shows live video from one camera item as a small,
 * low-frame-rate preview, with a "+" button that opens a LiveVideoWindow for the same device and
 * camera. The constructor checks its arguments, then creates the viewer, applies display settings
 * and docks it behind the button. When the viewer raises Load, the handler initializes and
 * connects it. Connect, Disconnect and Unload all act on that viewer.
 */
using System;
using System.Windows.Forms;
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Managers.Edge;
using VideoOS.Platform;
using VideoOS.Platform.Client;
// ReSharper disable UnusedParameter.Local

namespace ManagementToolbox.Controls.Video
{
    public partial class LiveVideoControl : UserControl
    {
        protected static readonly ILog Logger = LogManager.GetLogger("LiveVideoControl");

        private readonly Item _cameraData;
        private readonly ManagementToolbox.Managers.Edge.IEdgeControlManager _edgeControlManager;
        private readonly DeviceModel _deviceData;
        private ImageViewerControl _imageViewerControl;

        public LiveVideoControl()
        {
            InitializeComponent();
        }

        public LiveVideoControl(ManagementToolbox.Managers.Edge.IEdgeControlManager edgeControl, DeviceModel deviceModel, Item item)
        {
            // Construct the camera control
            InitializeComponent();
            
            // If any argument is null, the fields stay null and no viewer is created, so Connect
            // and Disconnect will have no viewer to call.
            if (edgeControl == null || item == null || deviceModel == null)
            {
                Logger.Error("Invalid parameters for LiveVideoControl");
                return;
            }

            _edgeControlManager = edgeControl;
            _deviceData = deviceModel;
            _cameraData = item;

            LoadVideoControl();
        }

        public void Connect()
        {
            _imageViewerControl.Connect();
            _imageViewerControl.Load += ImageViewerLoad;
        }

        public void Disconnect()
        {
            _imageViewerControl.Disconnect();
            _imageViewerControl.Load -= ImageViewerLoad;
        }

        public void Unload()
        {
            // Unload detaches the handler, then disconnects, closes and disposes the viewer; an
            // exception at any step silently ends the rest of the sequence.
            try
            {
                _imageViewerControl.Load -= ImageViewerLoad;
                _imageViewerControl.Disconnect();
                _imageViewerControl.Close();
                _imageViewerControl.Dispose();
            }
            catch
            {
                //Ignore all
            }
        }

        private void LoadVideoControl()
        {
            try
            {
                //Create the viewer control
                _imageViewerControl = ClientControl.Instance.GenerateImageViewerControl();

                // The camera FQID must be set before the Load handler calls Initialize and
                // Connect, because it chooses which camera is streamed.
                _imageViewerControl.CameraFQID = _cameraData.FQID;

                //Initialize UI
                InitializeUi();

                //Add to controls collection
                _imageViewerControl.Load += ImageViewerLoad;
                Controls.Add(_imageViewerControl);
                _imageViewerControl.Dock = DockStyle.Fill;
                // Sending the docked viewer to the back keeps the magnify button drawn above the
                // video.
                _imageViewerControl.SendToBack();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        private void InitializeUi()
        {
            _imageViewerControl.EnableVisibleTimeStamp = true;
            _imageViewerControl.EnableLiveStreamInformation = true;
            _imageViewerControl.EnableNextImageReceivedEvent = true;
            _imageViewerControl.EnableVisibleLiveIndicator = true;
            _imageViewerControl.MaintainImageAspectRatio = true;
            _imageViewerControl.EnableVisibleHeader = true;
            _imageViewerControl.EnableVisibleCameraName = true;

            _imageViewerControl.EnableDigitalZoom = false;
            _imageViewerControl.EnableMouseControlledPtz = false;
            _imageViewerControl.EnableScrollWheel = false;
            _imageViewerControl.Maximized = false;
            // Quality 10 on both setters, together with the lowest frame rate below, keeps this
            // preview light on bandwidth.
            _imageViewerControl.SetVideoQuality(10);
            _imageViewerControl.SetImageQuality(10);

            // The size is read once, at construction, so it is the designer default of 228 by 136
            // unless a caller resizes later; later resizes do not update the stream.
            var dimensions = new System.Drawing.Size(Width, Height);
            _imageViewerControl.SetVideoResolutionAndFPS(dimensions, ImageViewerControl.FPSRate.Lowest);

            imageViewerMagnify.Visible = true;
            imageViewerMagnify.BringToFront();
        }

        private void ImageViewerMagnifyClicked(object sender, EventArgs e)
        {
            // Each click opens a new independent window; nothing here tracks or reuses windows
            // that are already open.
            var window = new LiveVideoWindow(_edgeControlManager, _deviceData, _cameraData);
            window.Show();
        }

        private void ImageViewerLoad(object sender, EventArgs e)
        {
            try
            {
                // Only an ImageViewerControl sender is initialized; any other sender is ignored.
                if (!(sender is ImageViewerControl viewer)) return;

                viewer.Initialize();
                viewer.Connect();
            }
            catch
            {
                // ignored
            }
        }
    }
}
