using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Login lifecycle events. InitServerContentEvent is raised (TaskCompleteEvent) once the SDK has
    /// loaded the content of the site just logged in to.
    /// </summary>
    public static class BoringLoginEvent
    {
        #region Events

        public static readonly TaskWorkerEvent InitServerContentEvent = new TaskWorkerEvent();

        public static event EventHandler Connecting;
        public static event EventHandler Connected;
        /// <summary>
        /// The login token will expire soon.
        /// </summary>
        public static event EventHandler LoginSessionWarning;
        public static event EventHandler LoginSessionExpired;

        #endregion

        #region Raise

        public static void RaiseInitServerContentEvent() => InitServerContentEvent.TaskCompleteEvent();

        public static void RaiseConnectingEvent() => Connecting?.Invoke(null, EventArgs.Empty);

        public static void RaiseConnectedEvent() => Connected?.Invoke(null, EventArgs.Empty);

        public static void RaiseLoginSessionWarningEvent() => LoginSessionWarning?.Invoke(null, EventArgs.Empty);

        public static void RaiseLoginSessionExpiredEvent() => LoginSessionExpired?.Invoke(null, EventArgs.Empty);

        #endregion
    }
}
