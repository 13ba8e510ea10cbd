using System;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using log4net;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models.Report;
using TaltaVo.Models;
using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace ManagementToolbox.Providers
{
    /// <summary>
    /// Takes a snapshot of one camera for a report row: the image is saved to a file (in the
    /// configured snapshot folder, else the temporary folder) whose path goes into the row.
    /// </summary>
    public class CameraSnapshotProvider
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(CameraSnapshotProvider));

        private readonly AutoResetEvent _workFinished;
        private readonly CameraExportModel _exportModel;
        private readonly DeviceModel _device;
        private readonly IPrivoRio _settings;

        public CameraSnapshotProvider(AutoResetEvent workFinished, CameraExportModel exportModel, DeviceModel device, IPrivoRio settings)
        {
            _workFinished = workFinished;
            _exportModel = exportModel;
            _device = device;
            _settings = settings;
        }

        /// <summary>
        /// Fills the row's Image (left empty when the camera gives no image) and then signals the
        /// event, whatever happened.
        /// </summary>
        public void GenerateSnapshot()
        {
            try
            {
                var item = Configuration.Instance.GetItem(Guid.Parse(_device.DeviceId), Kind.Camera);
                if (item == null) return;

                using (var viewer = ClientControl.Instance.GenerateImageViewerControl())
                {
                    viewer.CameraFQID = item.FQID;
                    viewer.Initialize();
                    viewer.Connect();
                    using (var bitmap = viewer.GetCurrentDisplayedImageAsBitmap())
                    {
                        var folder = string.IsNullOrEmpty(_settings?.Config?.SnapshotPath) ? Path.GetTempPath() : _settings.Config.SnapshotPath;
                        var path = Path.Combine(folder, "Snapshot_" + _device.DeviceId + ".png");
                        bitmap.Save(path, ImageFormat.Png);
                        _exportModel.Image = path;
                    }

                    viewer.Disconnect();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            finally
            {
                _workFinished.Set();
            }
        }
    }
}
