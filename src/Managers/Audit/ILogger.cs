/*
 * Declares a logger that takes one AuditEntry per Log call and also extends IAuditManager and
 * IBaseManager. It defines logging context, method and severity enums, with severity ordered from
 * Debug to Fatal.
 */
namespace ManagementToolbox.Managers.Audit
{
    public interface ILogger : IAuditManager, IBaseManager
    {
        void Log(AuditEntry entry);
    }

    public enum LoggingContext
    {
        Trace,
        System,
        User
    }

    public enum LoggingMethod
    {
        Get,
        Post,
        Update,
        Delete
    }

    public enum LoggingSeverity
    {
        Debug,
        Information,
        Warning,
        Error,
        Fatal
    }
}
