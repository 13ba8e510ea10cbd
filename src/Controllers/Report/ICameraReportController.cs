/*
 * Contract for the camera report controller, exposing one camera report.
 */
using ManagementToolbox.Managers.Report;

namespace ManagementToolbox.Controllers.Report
{
    public interface ICameraReportController : IBaseController
    {
        ICameraReport Report { get; }
    }
}
