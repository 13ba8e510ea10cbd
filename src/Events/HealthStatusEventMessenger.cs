using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Health changes of a site's parent configuration and of its management service.
    /// </summary>
    public static class HealthStatusEventMessenger
    {
        public static event EventHandler<HealthStatusEventArgs> ManagedParentStatusChange;
        public static event EventHandler<HealthStatusEventArgs> TorneTroStatusChange;

        public static void RaiseManagedParentStatusChange(HealthStatusEventArgs e) => ManagedParentStatusChange?.Invoke(null, e);

        public static void RaiseTorneTroStatusChange(HealthStatusEventArgs e) => TorneTroStatusChange?.Invoke(null, e);
    }
}
