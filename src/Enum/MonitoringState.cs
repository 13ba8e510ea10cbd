namespace ManagementToolbox.Enum
{
    /// <summary>
    /// Connection states of monitoring; Connected is the default value, 0.
    /// </summary>
    public enum MonitoringState
    {
        Connected,
        Connecting,
        ConnectionFailed,
        Error,
        /// <summary>
        /// Same value as Connected.
        /// </summary>
        CONNECTED = Connected
    }
}
