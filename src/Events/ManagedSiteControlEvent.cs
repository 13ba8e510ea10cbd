using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Holds a managed-site change that the controls showing the site update themselves for.
    /// </summary>
    public class ManagedSiteControlEvent
    {
        public event EventHandler<ManagedSiteEventArgs> ControlUpdate;

        public void Raise(ManagedSiteEventArgs e)
        {
            ControlUpdate?.Invoke(this, e);
        }
    }
}
