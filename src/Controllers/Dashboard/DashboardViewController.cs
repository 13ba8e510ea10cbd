/*
 * Holds the data provider, cache, recorder manager, service client provider and settings handed to
 * the dashboard, and passes each one back unchanged through a read-only property. The Nodes,
 * Hardware and Passwords properties are hard-wired to return null, so code that reaches those
 * services through this controller gets null rather than an instance.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dashboard
{
    public class DashboardViewController : IDashboardViewController
    {

        #region Constructor

        private readonly IMilestoneDataProvider _data;
        private readonly ICacheManager _cache;
        private readonly IRecorderManager _recorder;
        private readonly IServiceClientProvider _service;
        private readonly IPrivoRio _settings;

        /// <summary>
        /// Each argument is stored as given, with no null check, so a null passed here comes back
        /// out of the matching property.
        /// </summary>
        public DashboardViewController(IMilestoneDataProvider data,
                                        IRecorderManager recorder,
                                        ICacheManager cache,
                                        IServiceClientProvider service,
                                        IPrivoRio settings)
        {
            _data = data;
            _recorder = recorder;
            _cache = cache;
            _service = service;
            _settings = settings;
        }

        public IMilestoneDataProvider Data => _data;

        /// <summary>
        /// Returns null on every call; there is no field behind it.
        /// </summary>
        public ITreeNodeProvider Nodes => null;

        public ICacheManager Cache => _cache;

        public IHardwareManager Hardware => null;

        public IRecorderManager Recorder => _recorder;

        public IPasswordManager Passwords => null;

        public IServiceClientProvider Service => _service;

        public IPrivoRio Settings => _settings;

        #endregion

        /// <summary>
        /// The body is empty, so calling Reset keeps every injected reference and changes no state.
        /// </summary>
        public void Reset()
        {
        }
    }
}
