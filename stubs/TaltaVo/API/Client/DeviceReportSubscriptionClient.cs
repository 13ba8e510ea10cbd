// Stand-in for the maker's library TaltaVo: the site API's device report schedules and their runs, kept
// in-process in the stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Lists, creates, changes and deletes device report schedules, and lists their completed runs.</summary>
    public class DeviceReportSubscriptionClient
    {
        private readonly HttpClient _httpClient;

        public DeviceReportSubscriptionClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<ICollection<DeviceReportSubscription>> GetAsync(string token) =>
            SiteApi.Call(() => (ICollection<DeviceReportSubscription>)SiteApi
                .Read<ReportSchedule>(SiteApi.Authorize(_httpClient, token), ReportSchedule.Record)
                .Subscriptions.Select(e => e.Subscription).ToList());

        /// <summary>Stores a new schedule; hands back its id.</summary>
        public Task<Guid> CreateAsync(string token, SubscriptionOfDeviceReportOptions body) =>
            Change(token, schedule =>
            {
                var entry = new ReportSchedule.Entry { Subscription = new DeviceReportSubscription { SubscriptionId = Guid.NewGuid() }, CreatedUtc = DateTime.UtcNow };
                Apply(entry.Subscription, body);
                schedule.Subscriptions.Add(entry);
                return entry.Subscription.SubscriptionId;
            });

        /// <summary>Replaces the settings of a schedule; its runs stay.</summary>
        public Task<Guid> UpdateAsync(Guid subscriptionId, string token, SubscriptionOfDeviceReportOptions body) =>
            Change(token, schedule =>
            {
                Apply(Find(schedule, subscriptionId).Subscription, body);
                return subscriptionId;
            });

        /// <summary>Deletes a schedule with its runs; hands back its id.</summary>
        public Task<Guid> DeleteAsync(Guid subscriptionId, string token) =>
            Change(token, schedule =>
            {
                schedule.Subscriptions.Remove(Find(schedule, subscriptionId));
                schedule.Runs.RemoveAll(r => r.SubscriptionId == subscriptionId);
                return subscriptionId;
            });

        /// <summary>The completed runs of every schedule, the runs due by now made first.</summary>
        public Task<ICollection<DeviceReportRuns>> GetAllCompletedRunsAsync(string token) =>
            SiteApi.Call(() =>
            {
                var siteId = SiteApi.Authorize(_httpClient, token);
                var schedule = SiteApi.Read<ReportSchedule>(siteId, ReportSchedule.Record);
                if (schedule.RunDue(DateTime.UtcNow)) SiteApi.Save(siteId, ReportSchedule.Record, schedule);
                return (ICollection<DeviceReportRuns>)schedule.Subscriptions.Select(e => new DeviceReportRuns
                {
                    SubscriptionId = e.Subscription.SubscriptionId,
                    ReportRuns = schedule.Runs.Where(r => r.SubscriptionId == e.Subscription.SubscriptionId)
                        .Select(r => new ReportRun { ReportRunId = r.ReportRunId, DequeuedOn = r.DueUtc, RunTimeZone = ReportSchedule.TimeZone(e.Subscription) })
                        .ToList()
                }).ToList();
            });

        private Task<Guid> Change(string token, Func<ReportSchedule, Guid> change) =>
            SiteApi.ChangeAsync<ReportSchedule, Guid>(_httpClient, token, ReportSchedule.Record, (schedule, site) => change(schedule));

        private static ReportSchedule.Entry Find(ReportSchedule schedule, Guid subscriptionId) =>
            schedule.Subscriptions.FirstOrDefault(e => e.Subscription.SubscriptionId == subscriptionId)
            ?? throw SiteApi.NotFound($"No report schedule {subscriptionId}.");

        private static void Apply(DeviceReportSubscription subscription, SubscriptionOfDeviceReportOptions body)
        {
            if (body == null || string.IsNullOrWhiteSpace(body.Name) || body.RunOptions == null)
                throw SiteApi.Failure("400 (Bad Request)");
            subscription.Name = body.Name;
            subscription.EmailTo = body.EmailTo;
            subscription.RunType = body.RunType;
            subscription.RunPattern = body.RunPattern;
            subscription.RunTime = body.RunTime;
            subscription.RunTimeZone = body.RunTimeZone;
            subscription.StartsOn = body.StartsOn;
            subscription.EndsOn = body.EndsOn;
            subscription.RunOptions = body.RunOptions;
        }
    }
}
