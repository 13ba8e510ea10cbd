// Stand-in for the VMS SDK's video client (VideoOS.Platform.Client): no real media here. The image viewer
// draws a generated frame (camera name, stream, time, live or playback) once a second and reports its
// time; playback controllers keep mode, time and speed; a snapshot is a real Bitmap of the frame.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SiteStore;
using VideoOS.Platform.Messaging;
using Message = VideoOS.Platform.Messaging.Message;

namespace VideoOS.Platform.Client
{
    public delegate void RecordedImageReceivedHandler(object sender, RecordedImageReceivedEventArgs e);

    public class RecordedImageReceivedEventArgs : EventArgs
    {
    }

    /// <summary>Mode, time and speed of one playback controller.</summary>
    internal class PlaybackState
    {
        public Mode Mode = Mode.ClientLive;
        public DateTime Time = DateTime.UtcNow;
        public double Speed;
    }

    /// <summary>Makes image viewers and playback controllers.</summary>
    public class ClientControl
    {
        private readonly Dictionary<Guid, PlaybackState> _controllers = new Dictionary<Guid, PlaybackState>();

        public static ClientControl Instance { get; } = new ClientControl();

        public ImageViewerControl GenerateImageViewerControl() => new ImageViewerControl();

        public FQID GeneratePlaybackController()
        {
            var fqid = new FQID(EnvironmentManager.Instance.MasterSite?.ServerId) { ObjectId = Guid.NewGuid() };
            lock (_controllers)
            {
                _controllers[fqid.ObjectId] = new PlaybackState();
            }

            return fqid;
        }

        public void ReleasePlaybackController(FQID fqid)
        {
            lock (_controllers)
            {
                _controllers.Remove(fqid.ObjectId);
            }
        }

        internal PlaybackState State(FQID fqid)
        {
            lock (_controllers)
            {
                return fqid != null && _controllers.TryGetValue(fqid.ObjectId, out var state) ? state : null;
            }
        }

        /// <summary>Applies a mode or playback command sent to a playback controller.</summary>
        internal void Apply(Message message, FQID destination)
        {
            var state = State(destination);
            if (state == null) return;
            lock (state)
            {
                if (message.MessageId == MessageId.System.ModeChangeCommand && message.Data is Mode mode)
                {
                    state.Mode = mode;
                    state.Speed = 0;
                    if (mode == Mode.ClientLive) state.Time = DateTime.UtcNow;
                }
                else if (message.MessageId == MessageId.System.PlaybackCommand && message.Data is PlaybackCommandData command)
                {
                    switch (command.Command)
                    {
                        case "Play": state.Speed = 1; break;
                        case "Stop": state.Speed = 0; break;
                        case "Fast": state.Speed = command.Speed; break;
                        case "Rewind": state.Speed = -command.Speed; break;
                        case "Previous": state.Time = state.Time.AddSeconds(-1); break;
                        case "Next": state.Time = state.Time.AddSeconds(1); break;
                        case "BackSequence": state.Time = state.Time.AddMinutes(-1); break;
                        case "ForwardSequence": state.Time = state.Time.AddMinutes(1); break;
                        case "Live": state.Speed = 0; state.Time = DateTime.UtcNow; break;
                    }
                }
            }
        }
    }

    /// <summary>Shows a camera: a generated frame, refreshed once a second while connected.</summary>
    public class ImageViewerControl : UserControl
    {
        public enum FPSRate
        {
            Lowest,
            _25
        }

        private readonly Timer _timer = new Timer { Interval = 1000 };
        private DateTime _shown = DateTime.UtcNow;

        public ImageViewerControl()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            _timer.Tick += (s, e) => Tick();
        }

        public FQID CameraFQID { get; set; }
        public FQID PlaybackControllerFQID { get; set; }
        public Guid StreamId { get; set; }
        public bool Selected { get; set; }
        public bool Maximized { get; set; }
        public bool EnableVisibleTimeStamp { get; set; }
        public bool EnableLiveStreamInformation { get; set; }
        public bool EnableNextImageReceivedEvent { get; set; }
        public bool EnableVisibleLiveIndicator { get; set; }
        public bool MaintainImageAspectRatio { get; set; }
        public bool EnableVisibleHeader { get; set; }
        public bool EnableVisibleCameraName { get; set; }
        public bool EnableDigitalZoom { get; set; }
        public bool EnableMouseControlledPtz { get; set; }
        public bool EnableScrollWheel { get; set; }

        /// <summary>
        /// Neither event is ever raised in this stub, unlike the SDK's viewer.
        /// </summary>
        public event RecordedImageReceivedHandler RecordedImageReceivedEvent;
        public event EventHandler ImageOrPaintInfoChanged;

        /// <summary>
        /// Does nothing here; the SDK's viewer needs Initialize before Connect.
        /// </summary>
        public void Initialize()
        {
        }

        public void Connect()
        {
            _timer.Start();
            Tick();
        }

        public void Disconnect()
        {
            _timer.Stop();
            Invalidate();
        }

        public void Close() => Disconnect();

        /// <summary>
        /// Quality settings are ignored in this stub since the frame is generated; in the SDK they
        /// change the video the viewer asks for.
        /// </summary>
        public void SetVideoQuality(int quality)
        {
        }

        public void SetImageQuality(int quality)
        {
        }

        public void SetVideoResolutionAndFPS(Size size, FPSRate rate)
        {
        }

        /// <summary>A new Bitmap of the frame shown now; the caller disposes it.</summary>
        public Bitmap GetCurrentDisplayedImageAsBitmap()
        {
            var bitmap = new Bitmap(Math.Max(Width, 320), Math.Max(Height, 180));
            using (var g = Graphics.FromImage(bitmap))
            {
                DrawFrame(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }

            return bitmap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawFrame(e.Graphics, ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Moves the time on (live: now; playback: by the speed) and tells the receivers the time shown.</summary>
        private void Tick()
        {
            var state = ClientControl.Instance.State(PlaybackControllerFQID);
            if (state == null)
            {
                _shown = DateTime.UtcNow;
            }
            else
            {
                lock (state)
                {
                    state.Time = state.Mode == Mode.ClientLive ? DateTime.UtcNow : state.Time.AddSeconds(state.Speed);
                    _shown = state.Time;
                }
            }

            Invalidate();
            EnvironmentManager.Instance.Deliver(new Message(MessageId.Control.ImageInfoChangedIndication, _shown), null, PlaybackControllerFQID);
        }

        private void DrawFrame(Graphics g, Rectangle area)
        {
            if (area.Width <= 0 || area.Height <= 0) return;
            var id = CameraFQID?.ObjectId ?? Guid.Empty;
            var camera = Store.Read(d =>
            {
                var device = d.SiteOf(id)?.FindDevice(id);
                var stream = device?.Streams.FirstOrDefault(s => s.Id == StreamId) ?? device?.Streams.FirstOrDefault(s => s.DefaultLive);
                return device == null ? null : Tuple.Create(device.Name, stream?.Name, stream?.Resolution);
            });
            var live = ClientControl.Instance.State(PlaybackControllerFQID)?.Mode != Mode.ClientPlayback;

            // A scene tinted by the camera id, with a bar that moves with the time shown.
            var hue = Math.Abs(id.GetHashCode());
            var top = Color.FromArgb(40 + hue % 60, 60 + hue / 7 % 80, 90 + hue / 13 % 100);
            using (var background = new LinearGradientBrush(area, top, Color.Black, LinearGradientMode.Vertical))
                g.FillRectangle(background, area);
            var x = area.Left + (int)(_shown.Second / 60.0 * area.Width);
            using (var bar = new SolidBrush(Color.FromArgb(80, Color.White)))
                g.FillRectangle(bar, x, area.Top, Math.Max(4, area.Width / 40), area.Height);

            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                var lines = new List<string>
                {
                    camera?.Item1 ?? "Camera not available",
                    camera == null ? "" : (camera.Item2 ?? "") + " " + (camera.Item3 ?? ""),
                    _shown.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"),
                    _timer.Enabled ? (live ? "LIVE" : "PLAYBACK") : "Not connected"
                };
                var y = area.Top + 6f;
                foreach (var line in lines)
                {
                    g.DrawString(line, font, Brushes.White, area.Left + 6, y);
                    y += font.GetHeight(g) + 2;
                }
            }
        }
    }
}
