namespace ManagementToolbox.Managers.Audit
{
    /// <summary>
    /// Marks the audit loggers.
    /// </summary>
    public interface IAuditManager
    {
    }
}
