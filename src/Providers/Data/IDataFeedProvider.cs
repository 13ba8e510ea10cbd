namespace ManagementToolbox.Providers.Data
{
    /// <summary>
    /// Marks the providers of site data.
    /// </summary>
    public interface IDataFeedProvider
    {
    }
}
