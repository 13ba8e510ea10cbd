namespace ManagementToolbox.Events
{
    /// <summary>
    /// Requests to the main window: select the tab of a logged-in site, or log in to a managed site
    /// in a new tab.
    /// </summary>
    public static class BoringTabMessenger
    {
        public static readonly TabEvent OpenTabRequestEvent = new TabEvent();
        public static readonly TabEvent OpenManagedSiteTab = new TabEvent();

        public static void RaiseOpenTab(BoringTabEventArgs e) => OpenTabRequestEvent.Raise(e);

        public static void RaiseOpenManagedSiteTab(BoringTabEventArgs e) => OpenManagedSiteTab.Raise(e);
    }
}
