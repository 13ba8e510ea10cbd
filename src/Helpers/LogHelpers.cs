using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Names for log4net loggers.
    /// </summary>
    public static class LogHelpers
    {
        /// <summary>
        /// Full name of the class whose code calls this, for a logger named after its class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LogName()
        {
            var type = new StackFrame(1, false).GetMethod()?.DeclaringType;
            return type?.FullName ?? typeof(LogHelpers).FullName;
        }
    }
}
