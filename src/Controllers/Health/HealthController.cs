using ManagementToolbox.Managers;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Service;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Health
{
    /// <summary>
    /// Contract for the health view. It exposes site data and service control, plus the cache,
    /// hardware, recorder and password members shared with the other view controllers.
    /// </summary>
    public interface IHealthController : IBaseController
    {
        IMilestoneDataProvider Data { get; }
        ITreeNodeProvider Nodes { get; }
        ICacheManager Cache { get; }
        IHardwareManager Hardware { get; }
        IRecorderManager Recorder { get; }
        IPasswordManager Passwords { get; }
        IServiceManager ServiceManager { get; }
    }

    /// <summary>
    /// Only data and the service manager come through the constructor. The members are get-only, so
    /// they are fixed once construction ends.
    /// </summary>
    public class HealthController : IHealthController
    {
        /// <summary>
        /// Both arguments are stored unchecked, as the container resolved them.
        /// </summary>
        public HealthController(IMilestoneDataProvider data, IServiceManager serviceManager)
        {
            Data = data;
            ServiceManager = serviceManager;
        }

        public IMilestoneDataProvider Data { get; }

        public ITreeNodeProvider Nodes { get; }

        public ICacheManager Cache { get; }

        public IHardwareManager Hardware { get; }

        public IRecorderManager Recorder { get; }

        public IPasswordManager Passwords { get; }

        public IServiceManager ServiceManager { get; }
    }
}
