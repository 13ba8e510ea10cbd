/*
 * Declares a report that builds a camera report workbook from report options.
 */
using TaltaVo.Models;
using ClosedXML.Excel;
using ManagementToolbox.Models.Report;

namespace ManagementToolbox.Managers.Report
{
    public interface ICameraReport : IReport
    {
        XLWorkbook CreateCameraReport(CameraReportOptions request);
    }
}
