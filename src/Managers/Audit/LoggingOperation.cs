namespace ManagementToolbox.Managers.Audit
{
    /// <summary>
    /// Operation an audit entry records; entries never set one, so it stays None.
    /// </summary>
    public enum LoggingOperation
    {
        None
    }
}
