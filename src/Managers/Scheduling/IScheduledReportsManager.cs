/*
 * Declares scheduled device report subscriptions for each site: listing, creating, updating and
 * deleting subscriptions, listing report runs, and downloading one run's file addressed by site,
 * subscription and run Guids.
 */
using System;
using System.Collections.Generic;
using TaltaVo.API.Client;
using ManagementToolbox.Managers;

namespace ManagementToolbox.Managers.Scheduling
{
    public interface IScheduledReportsManager : IBaseManager
    {
        List<DeviceReportSubscription> GetAll(Guid siteId);
        string Create(Guid siteId, SubscriptionOfDeviceReportOptions model);
        string Update(Guid siteId, Guid subscriptionId, SubscriptionOfDeviceReportOptions model);
        string Delete(Guid siteId, Guid subscriptionId);
        FileResponse DownloadReport(Guid siteId, Guid subscriptionId, Guid reportRunId);
        List<DeviceReportRuns> GetAllReportRuns(Guid siteId);
    }
}
