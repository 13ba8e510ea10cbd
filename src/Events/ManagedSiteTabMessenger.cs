namespace ManagementToolbox.Events
{
    /// <summary>
    /// Requests from the managed-site tiles. They go to the main window through BoringTabMessenger.
    /// </summary>
    public static class ManagedSiteTabMessenger
    {
        public static void RaiseOpenManagedSiteTab(ManagedSiteTabEventArgs e) =>
            BoringTabMessenger.RaiseOpenManagedSiteTab(new BoringTabEventArgs(e.ServerAddress));
    }
}
