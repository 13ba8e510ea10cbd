namespace ManagementToolbox.Controls.Analytics
{
    /// <summary>
    /// Texts of the storage views, read as Configuration.Localization.Name.
    /// </summary>
    internal static class Configuration
    {
        internal static class Localization
        {
            /// <summary>Group label of the disks that hold an archive path.</summary>
            internal static string ManagementToolbox_StorageInformation_SystemDisk => "System disk";
        }
    }
}
