namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// The page the details view shows, following the kind of node selected.
    /// </summary>
    public enum DetailsViewTab
    {
        None,
        System,
        Server,
        Hardware,
        Device
    }
}
