using System;
using System.Collections.Generic;
using TaltaVo.API.Client;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// A live-status change of a managed site, with the state object that changed: the data
    /// source (site events), a recording server state or a list of camera states.
    /// </summary>
    public class ManagedSiteChangeEventArgs : EventArgs
    {
        public ManagedSiteChangeEventArgs(Guid siteId, Guid managedSiteId)
        {
            SiteId = siteId;
            ManagedSiteId = managedSiteId;
        }

        public ManagedSiteChangeEventArgs(Guid siteId, Guid managedSiteId, MilestoneDataSourceResource dataSource)
            : this(siteId, managedSiteId)
        {
            DataSource = dataSource;
        }

        public ManagedSiteChangeEventArgs(Guid siteId, Guid managedSiteId, RecordingServerState serverState)
            : this(siteId, managedSiteId)
        {
            ServerState = serverState;
        }

        public ManagedSiteChangeEventArgs(Guid siteId, Guid managedSiteId, List<CameraState> cameraStates)
            : this(siteId, managedSiteId)
        {
            CameraStates = cameraStates;
        }

        /// <summary>
        /// The logged-in site the managed site belongs to.
        /// </summary>
        public Guid SiteId { get; }
        public Guid ManagedSiteId { get; }
        public MilestoneDataSourceResource DataSource { get; }
        public RecordingServerState ServerState { get; }
        public List<CameraState> CameraStates { get; }
    }
}
