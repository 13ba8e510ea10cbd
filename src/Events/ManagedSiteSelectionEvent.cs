using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Holds an action the user chose on one managed site (edit, delete).
    /// </summary>
    public class ManagedSiteSelectionEvent
    {
        public event EventHandler<ManagedSiteEventArgs> Selected;

        public void Raise(ManagedSiteEventArgs e)
        {
            Selected?.Invoke(this, e);
        }
    }
}
