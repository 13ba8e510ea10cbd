namespace ManagementToolbox.Managers.Report
{
    /// <summary>
    /// Marks the builders of Excel reports.
    /// </summary>
    public interface IReport
    {
    }
}
