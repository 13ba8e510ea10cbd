using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Carries the server address of the managed site to open in a new tab.
    /// </summary>
    public class ManagedSiteTabEventArgs : EventArgs
    {
        public ManagedSiteTabEventArgs(Uri serverAddress)
        {
            ServerAddress = serverAddress;
        }

        public Uri ServerAddress { get; }
    }
}
