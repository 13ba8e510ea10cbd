/*
 * Collects application-wide notifications in one static hub. Two TaskWorkerEvent fields are
 * signalled through TaskCompleteEvent, and three ordinary static events are raised with a null
 * sender.
 */
using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Application-wide events: settings changes, dashboard loading and loading progress.
    /// Events are raised on the caller's thread.
    /// </summary>
    public static class BoringEventMessenger
    {
        #region Events

        public static readonly TaskWorkerEvent SettingsChanged = new TaskWorkerEvent();
        public static readonly TaskWorkerEvent StorageHealthLoadedEvent = new TaskWorkerEvent();

        /// <summary>
        /// Static events keep their subscribers for the life of the process, so a form that
        /// subscribes must unsubscribe when it closes or it stays reachable.
        /// </summary>
        public static event EventHandler<StorageEntryClickEventArgs> CameraStorageEntryClick;
        public static event EventHandler<ProgressValueChangedArgs> GroupsInitProgressChanged;
        public static event EventHandler<ProgressValueChangedArgs> HardwareInitProgressChanged;

        #endregion

        #region Raise

        public static void RaiseSettingsChanged() => SettingsChanged.TaskCompleteEvent();

        public static void RaiseStorageHealthLoadComplete() => StorageHealthLoadedEvent.TaskCompleteEvent();

        /// <summary>
        /// With no subscribers the null-conditional call does nothing, and the sender is null
        /// because the class is static.
        /// </summary>
        public static void RaiseCameraStorageEntryClick(StorageEntryClickEventArgs e) => CameraStorageEntryClick?.Invoke(null, e);

        public static void RaiseGroupsInitProgressChanged(ProgressValueChangedArgs e) => GroupsInitProgressChanged?.Invoke(null, e);

        public static void RaiseHardwareInitProgressChanged(ProgressValueChangedArgs e) => HardwareInitProgressChanged?.Invoke(null, e);

        #endregion
    }
}
