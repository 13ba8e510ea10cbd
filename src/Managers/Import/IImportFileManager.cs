/*
 * Declares import support: validating a file at a path against one site, and building a sample
 * ClosedXML workbook from device models.
 */
using TaltaVo.Models;
using ClosedXML.Excel;
using ManagementToolbox.Managers;
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;

namespace ManagementToolbox.Managers.Import
{
    public interface IImportFileManager : IImportManager
    {
        ResultModel ValidateImport(Guid siteId, string filePath);
        XLWorkbook GetSampleTemplate(List<DeviceModel> deviceModels);
    }
}
