/*
 * Implements ILogger with an empty constructor, Log and Reset, so entries passed to it are dropped
 * and the service provider is not kept.
 */
using VideoOS.Platform.Messaging;
using System;
using System.Security.Principal;

namespace ManagementToolbox.Managers.Audit
{
    public class SystemLogger : ILogger
    {
        public SystemLogger(IServiceProvider serviceProvider)
        {
        }

        public void Log(AuditEntry entry)
        {
        }

        public void Reset()
        {
        }
    }
}
