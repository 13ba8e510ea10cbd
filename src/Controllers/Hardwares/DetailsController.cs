/*
 * Holds the services a hardware details view works with, handed in once through the constructor
 * and exposed through read-only properties. Only four of the seven properties get a value: Data,
 * Recorder, Passwords and EdgeControl. Nodes, Cache and Hardware are never assigned in this class,
 * so they read as null for the object's whole life. The private setters let callers read each
 * dependency but not swap it after construction.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Edge;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Hardwares
{
    public class DetailsController : IDetailsController
    {
        #region Properties

        public ManagementToolbox.Providers.Data.IMilestoneDataProvider Data
        {
            get;
            private set;
        }

        public ManagementToolbox.Providers.Client.ITreeNodeProvider Nodes
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Cache.ICacheManager Cache
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Hardwares.IHardwareManager Hardware
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Recorder.IRecorderManager Recorder
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Passwords.IPasswordManager Passwords
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Edge.IEdgeControlManager EdgeControl
        {
            get;
            private set;
        }
        #endregion

        /// <summary>
        /// There is no parameter for the tree-node provider, cache or hardware manager. Each
        /// argument is stored as given, with no null check, so a null passed in only shows up when
        /// a caller reads that property.
        /// </summary>
        public DetailsController(
            ManagementToolbox.Providers.Data.IMilestoneDataProvider milestoneDataProvider,
            ManagementToolbox.Managers.Recorder.IRecorderManager recorderManager,
            ManagementToolbox.Managers.Passwords.IPasswordManager passwordManager,
            ManagementToolbox.Managers.Edge.IEdgeControlManager edgeControl)
        {
            Data = milestoneDataProvider;
            Recorder = recorderManager;
            Passwords = passwordManager;
            EdgeControl = edgeControl;
        }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
