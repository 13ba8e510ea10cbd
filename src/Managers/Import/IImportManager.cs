namespace ManagementToolbox.Managers.Import
{
    /// <summary>
    /// Marks the managers that import files.
    /// </summary>
    public interface IImportManager
    {
    }
}
