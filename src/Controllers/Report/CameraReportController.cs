/*
 * Holds the data provider, tree-node provider and camera report service for camera reporting, and
 * exposes each one through a property. Only those three fields are set by the constructor, so
 * Cache, Hardware, Recorder and Passwords always return null.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Report
{
    public class CameraReportController : ICameraReportController
    {

        #region Constructor

        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;
        private readonly ICacheManager _cache;
        private readonly IHardwareManager _hardware;
        private readonly IRecorderManager _recorder;
        private readonly IPasswordManager _passwords;
        private readonly ICameraReport _report;

        /// <summary>
        /// Arguments are stored as given, with no null check; _cache, _hardware, _recorder and
        /// _passwords keep their default of null.
        /// </summary>
        public CameraReportController(IMilestoneDataProvider data, ICameraReport cameraReport, ITreeNodeProvider nodes)
        {
            _data = data;
            _report = cameraReport;
            _nodes = nodes;

        }

        /// <summary>
        /// The body is empty, so calling Reset changes no state.
        /// </summary>
        public void Reset()
        {
        }

        public IMilestoneDataProvider Data => _data;

        public ITreeNodeProvider Nodes => _nodes;

        public ICacheManager Cache => _cache;

        public IHardwareManager Hardware => _hardware;

        public IRecorderManager Recorder => _recorder;

        public IPasswordManager Passwords => _passwords;

        /// <summary>
        /// Returns the report service passed in as cameraReport.
        /// </summary>
        public ICameraReport Report => _report;

        #endregion


    }
}
