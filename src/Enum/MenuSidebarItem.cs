namespace ManagementToolbox.Enum
{
    /// <summary>
    /// Sidebar entries. The unnumbered members run from 0 to 9.
    /// </summary>
    public enum MenuSidebarItem
    {
        SystemOverview,
        DeviceGroups,
        HardwareListing,
        PasswordManager,
        CameraReport,
        ScheduledReports,
        ManageSites,
        BoringServices,
        SiteGlobalSettings,
        AlarmManagement,
        /// <summary>
        /// Explicit values keep these two out of the 0 to 9 range used by the ordinary entries.
        /// </summary>
        ReloadSite = -1,
        None = 10
    }
}
