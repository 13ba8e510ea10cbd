/*
 * Static, process-wide hub for managed-site events. Site changes (added, removed, live-monitoring
 * and service-host status) go through ManagedSiteControlEvent holders, and the user's edit or
 * delete choices go through ManagedSiteSelectionEvent holders. Each Raise method passes its
 * arguments to one holder, which calls its subscribers at once on the caller's thread; with no
 * subscribers nothing happens.
 */
namespace ManagementToolbox.Events
{
    /// <summary>
    /// Managed sites added, removed, chosen for edit or delete, and their service status updates.
    /// </summary>
    public static class ManagedSiteEventMessenger
    {
        #region Events

        /// <summary>
        /// Each holder is created once and never replaced, so subscribers who never unsubscribe
        /// stay referenced for the life of the process.
        /// </summary>
        public static readonly ManagedSiteControlEvent SiteAdded = new ManagedSiteControlEvent();
        public static readonly ManagedSiteControlEvent SiteRemoved = new ManagedSiteControlEvent();
        public static readonly ManagedSiteControlEvent LiveMonitoringStatusUpdate = new ManagedSiteControlEvent();
        public static readonly ManagedSiteControlEvent ServiceHostStatusUpdate = new ManagedSiteControlEvent();
        /// <summary>
        /// Listeners attach to Selected here, not to ControlUpdate.
        /// </summary>
        public static readonly ManagedSiteSelectionEvent EditSite = new ManagedSiteSelectionEvent();
        public static readonly ManagedSiteSelectionEvent DeleteSite = new ManagedSiteSelectionEvent();

        #endregion

        #region Raise

        /// <summary>
        /// Handlers receive the holder as sender, not the raising code.
        /// </summary>
        public static void RaiseSiteAddedEvent(ManagedSiteEventArgs e) => SiteAdded.Raise(e);

        public static void RaiseSiteRemovedEvent(ManagedSiteEventArgs e) => SiteRemoved.Raise(e);

        public static void RaiseLiveMonitoringStatusUpdateEvent(ManagedSiteEventArgs e) => LiveMonitoringStatusUpdate.Raise(e);

        public static void RaiseServiceHostStatusUpdateEvent(ManagedSiteEventArgs e) => ServiceHostStatusUpdate.Raise(e);

        public static void RaiseEditSiteEvent(ManagedSiteEventArgs e) => EditSite.Raise(e);

        public static void RaiseDeleteSiteEvent(ManagedSiteEventArgs e) => DeleteSite.Raise(e);

        #endregion
    }
}
