namespace ManagementToolbox.Managers
{
    /// <summary>
    /// Marks the managers that write changes to the VMS (status, passwords, settings, device
    /// groups).
    /// </summary>
    public interface IUpdateManager
    {
    }
}
