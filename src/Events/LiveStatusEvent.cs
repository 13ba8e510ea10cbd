using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Holds one live-monitoring event; TEventArgs says what changed.
    /// </summary>
    public class LiveStatusEvent<TEventArgs> where TEventArgs : EventArgs
    {
        public event EventHandler<TEventArgs> LiveStatusChange;

        /// <summary>
        /// Raises LiveStatusChange on the calling thread, so listeners marshal to the UI themselves.
        /// </summary>
        public void Raise(TEventArgs e)
        {
            LiveStatusChange?.Invoke(this, e);
        }
    }
}
