namespace ManagementToolbox.Events
{
    /// <summary>
    /// Event holder of one camera storage entry. Clicks on the entry go out through
    /// BoringEventMessenger.CameraStorageEntryClick.
    /// </summary>
    public class StorageEntryEvent
    {
    }
}
