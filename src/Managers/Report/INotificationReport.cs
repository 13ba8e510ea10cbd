/*
 * Declares a report that turns a list of notification items into a ClosedXML workbook.
 */
using ManagementToolbox.Models;
using System.Collections.Generic;
using ClosedXML.Excel;
using TaltaVo.Models;

namespace ManagementToolbox.Managers.Report
{
    public interface INotificationReport : IBaseManager
    {
        XLWorkbook CreateReport(List<NotificationItemModel> notifications);
    }
}
