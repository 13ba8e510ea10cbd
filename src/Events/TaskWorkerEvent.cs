using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Holds a TaskComplete event that a worker or screen raises when its task has finished.
    /// </summary>
    public class TaskWorkerEvent
    {
        public event EventHandler TaskComplete;

        /// <summary>
        /// Raises TaskComplete on the calling thread.
        /// </summary>
        public void TaskCompleteEvent()
        {
            TaskComplete?.Invoke(this, EventArgs.Empty);
        }
    }
}
