/*
 * Contract for the notifications controller, exposing a single notification report.
 */
using ManagementToolbox.Managers.Report;

namespace ManagementToolbox.Controllers.Global
{
    public interface INotificationsController : IBaseController
    {
        INotificationReport Report { get; }
    }
}
