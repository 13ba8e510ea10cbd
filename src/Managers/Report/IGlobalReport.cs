/*
 * Declares a report that builds a ClosedXML workbook from no arguments, unlike the other report
 * contracts shown here.
 */
using ManagementToolbox.Managers;
using ClosedXML.Excel;
using TaltaVo.Models;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;

namespace ManagementToolbox.Managers.Report
{
    public interface IGlobalReport : IBaseManager
    {
        XLWorkbook CreateReport();
    }
}
