/*
 * One static dashboard signal, sent when the camera-storage load completes, passed on through
 * TaskWorkerEvent.TaskCompleteEvent.
 */
namespace ManagementToolbox.Events
{
    /// <summary>
    /// Dashboard camera-storage events.
    /// </summary>
    public static class CameraStorageEventMessenger
    {
        public static readonly TaskWorkerEvent CameraStorageLoadedEvent = new TaskWorkerEvent();

        public static void RaiseCameraStorageLoadedComplete() => CameraStorageLoadedEvent.TaskCompleteEvent();
    }
}
