namespace ManagementToolbox.Managers
{
    /// <summary>
    /// Marks the managers that delete items from the VMS (hardware, device groups).
    /// </summary>
    public interface IDeleteManager
    {
    }
}
