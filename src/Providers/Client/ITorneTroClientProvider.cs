/*
 * Declares access to API clients for each site: event state and updates, report scheduling and
 * download, data sources, hardware commands and service status. InitializeSite takes the site's
 * Uri.
 */
using TaltaVo.API.Client;
using System;

namespace ManagementToolbox.Providers.Client
{
    public interface ITorneTroClientProvider : IBaseProvider
    {
        EventsStateClient EventsState(Guid siteId);
        EventsUpdateClient Events(Guid siteId);
        DeviceReportSubscriptionClient ReportScheduler(Guid siteId);
        ExcelDownloadClient ReportDownload(Guid siteId);
        MilestoneDataSourceClient MilestoneDataSource(Guid siteId);
        HardwareCommandClient HardwareCommandClient(Guid siteId);
        ServiceStatusClient ServiceStatusClient(Guid siteId);
        void InitializeSite(Guid siteId, Uri uri);
    }
}
