// Stand-in for the maker's library TaltaVo: download of a report run as an Excel file, made in-process
// from the stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Downloads the Excel file of a report run.</summary>
    public class ExcelDownloadClient
    {
        private readonly HttpClient _httpClient;

        public ExcelDownloadClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>The Excel file of the run, made from the site's content with the run's schedule options.</summary>
        public Task<FileResponse> DownloadAsync(Guid reportRunId) =>
            SiteApi.Call(() =>
            {
                var siteId = SiteApi.SiteId(_httpClient);
                var schedule = SiteApi.Read<ReportSchedule>(siteId, ReportSchedule.Record);
                var run = schedule.Runs.FirstOrDefault(r => r.ReportRunId == reportRunId) ?? throw SiteApi.NotFound($"No report run {reportRunId}.");
                var subscription = schedule.Subscriptions.First(e => e.Subscription.SubscriptionId == run.SubscriptionId).Subscription;
                var stream = new MemoryStream();
                SiteStore.Store.Read(d => DeviceReport.Build(d.SiteById(siteId), subscription, run.DueUtc)).SaveAs(stream);
                stream.Position = 0;
                return new FileResponse(stream);
            });
    }
}
