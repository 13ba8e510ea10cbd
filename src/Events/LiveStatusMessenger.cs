/*
 * Holds one static LiveStatusEvent for each kind of live-monitoring change, split by argument type
 * between logged-in sites and managed sites. Subscribers attach to a field's LiveStatusChange
 * event. Producers raise through the field's Raise or, for managed sites, through a one-line
 * wrapper here. Every raise runs its listeners synchronously on the producer's thread, with the
 * LiveStatusEvent instance as sender, so a listener attached to several fields can tell them apart
 * by sender.
 */
namespace ManagementToolbox.Events
{
    /// <summary>
    /// Live-monitoring events: of logged-in sites (LiveStatusChangeEventArgs) and of managed sites
    /// (ManagedSiteChangeEventArgs). A producer raises one through its Raise method.
    /// </summary>
    public static class LiveStatusMessenger
    {
        #region Logged-in sites

        /// <summary>
        /// This class has no wrappers for the logged-in site events, so producers call Raise on the
        /// field itself. Each LiveStatusChangeEventArgs carries the site id and the ids of the
        /// servers or cameras that changed.
        /// </summary>
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> SiteOnlineEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> SiteOfflineEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> ServerStartedEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> ServerStoppedEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> ServerStateUpdatedEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> CameraRespondingEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> CameraNotRespondingEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();
        public static readonly LiveStatusEvent<LiveStatusChangeEventArgs> CameraStateUpdatedEvent = new LiveStatusEvent<LiveStatusChangeEventArgs>();

        #endregion

        #region Managed sites

        /// <summary>
        /// Managed-site events take ManagedSiteChangeEventArgs. These fields stay public so
        /// listeners can subscribe, and the Raise methods below give producers a named entry point.
        /// </summary>
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteConnected = new LiveStatusEvent<ManagedSiteChangeEventArgs>();
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteDisconnected = new LiveStatusEvent<ManagedSiteChangeEventArgs>();
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteOnline = new LiveStatusEvent<ManagedSiteChangeEventArgs>();
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteOffline = new LiveStatusEvent<ManagedSiteChangeEventArgs>();
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteServerOnline = new LiveStatusEvent<ManagedSiteChangeEventArgs>();
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteServerOffline = new LiveStatusEvent<ManagedSiteChangeEventArgs>();
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteCameraOnline = new LiveStatusEvent<ManagedSiteChangeEventArgs>();
        public static readonly LiveStatusEvent<ManagedSiteChangeEventArgs> ManagedSiteCameraOffline = new LiveStatusEvent<ManagedSiteChangeEventArgs>();

        /// <summary>
        /// Each wrapper forwards to the field's Raise, and nothing happens when no listener is
        /// attached. An exception thrown by a listener propagates back to the caller and skips the
        /// listeners after it.
        /// </summary>
        public static void RaiseManagedSiteConnected(ManagedSiteChangeEventArgs e) => ManagedSiteConnected.Raise(e);

        public static void RaiseManagedSiteDisconnected(ManagedSiteChangeEventArgs e) => ManagedSiteDisconnected.Raise(e);

        public static void RaiseManagedSiteOnline(ManagedSiteChangeEventArgs e) => ManagedSiteOnline.Raise(e);

        public static void RaiseManagedSiteOffline(ManagedSiteChangeEventArgs e) => ManagedSiteOffline.Raise(e);

        public static void RaiseManagedSiteServerOnline(ManagedSiteChangeEventArgs e) => ManagedSiteServerOnline.Raise(e);

        public static void RaiseManagedSiteServerOffline(ManagedSiteChangeEventArgs e) => ManagedSiteServerOffline.Raise(e);

        public static void RaiseManagedSiteCameraOnline(ManagedSiteChangeEventArgs e) => ManagedSiteCameraOnline.Raise(e);

        /// <summary>
        /// Like every field here, this event lives as long as the process, so listeners detach from
        /// LiveStatusChange when they are disposed.
        /// </summary>
        public static void RaiseManagedSiteCameraOffline(ManagedSiteChangeEventArgs e) => ManagedSiteCameraOffline.Raise(e);

        #endregion
    }
}
