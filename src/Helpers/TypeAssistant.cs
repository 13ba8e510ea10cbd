using System;
using System.Threading;

namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Waits for typing to pause: each TextChanged call restarts the wait, and Idled is raised
    /// once the wait passes without another call. Idled comes on a thread-pool thread, so
    /// handlers marshal to the UI thread themselves.
    /// </summary>
    public class TypeAssistant
    {
        #region Fields

        private readonly int _waitingMilliSeconds;
        private readonly Timer _waitingTimer;

        /// <summary>Raised when typing has paused for the wait given to the constructor.</summary>
        public event EventHandler Idled = delegate { };

        #endregion

        #region Constructor

        /// <summary>Creates the assistant with the pause, in milliseconds, that counts as idle.</summary>
        public TypeAssistant(int waitingMilliSeconds = 600)
        {
            _waitingMilliSeconds = waitingMilliSeconds;
            _waitingTimer = new Timer(p => Idled(this, EventArgs.Empty));
        }

        #endregion

        #region Public Methods

        /// <summary>Call on each change of the text; restarts the wait.</summary>
        public void TextChanged()
        {
            _waitingTimer.Change(_waitingMilliSeconds, Timeout.Infinite);
        }

        #endregion
    }
}
