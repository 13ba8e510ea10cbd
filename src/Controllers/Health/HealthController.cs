/*
 * Gives a health view the data provider and a service manager, both injected once and exposed as
 * read-only properties.
 */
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
    public class HealthController : IHealthController
    {
        public HealthController(IMilestoneDataProvider data, IServiceManager serviceManager)
        {
            Data = data;
            ServiceManager = serviceManager;
        }

        public IMilestoneDataProvider Data { get; }

        /// <summary>
        /// Only Data and ServiceManager come from the constructor. The five properties from Nodes
        /// through Passwords are never assigned and read null, so code that reaches them through
        /// this controller gets nothing.
        /// </summary>
        public ITreeNodeProvider Nodes { get; }

        public ICacheManager Cache { get; }

        public IHardwareManager Hardware { get; }

        public IRecorderManager Recorder { get; }

        public IPasswordManager Passwords { get; }

        public IServiceManager ServiceManager { get; }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
