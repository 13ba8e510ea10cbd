namespace ManagementToolbox.Events
{
    /// <summary>
    /// Requests from the managed-site tiles. They go to the main window through BoringTabMessenger.
    /// </summary>
    public static class BralaDexMessenger
    {
        public static void RaiseOpenManagedSiteTab(BralaDexEventArgs e) =>
            BoringTabMessenger.RaiseOpenManagedSiteTab(new BoringTabEventArgs(e.ServerAddress));
    }
}
