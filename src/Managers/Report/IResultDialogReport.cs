/*
 * Declares a report that turns a ResultModel into a workbook.
 */
using ManagementToolbox.Models;
using ClosedXML.Excel;

namespace ManagementToolbox.Managers.Report
{
    public interface IResultDialogReport : IReport
    {
        XLWorkbook Process(ResultModel result);
    }
}
