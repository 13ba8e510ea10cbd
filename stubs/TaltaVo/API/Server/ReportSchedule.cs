// Stand-in for the maker's library TaltaVo: the site API's report scheduler, kept in-process in the
// stand-in VMS content (SiteStore). Runs fall due at the schedule's times; a run is made for every time
// that has passed since the schedule's first day (not before the day it was stored).
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaVo.API.Client;

namespace TaltaVo.API.Server
{
    /// <summary>The schedules and runs a site keeps.</summary>
    internal class ReportSchedule
    {
        internal const string Record = "ReportSchedule";

        public List<Entry> Subscriptions { get; set; } = new List<Entry>();
        public List<Run> Runs { get; set; } = new List<Run>();

        /// <summary>Makes the runs that have fallen due up to now; tells whether any was made.</summary>
        internal bool RunDue(DateTime nowUtc)
        {
            var made = false;
            foreach (var entry in Subscriptions)
            {
                foreach (var dueUtc in DueTimes(entry, nowUtc))
                {
                    if (Runs.Any(r => r.SubscriptionId == entry.Subscription.SubscriptionId && r.DueUtc == dueUtc)) continue;
                    Runs.Add(new Run { ReportRunId = Guid.NewGuid(), SubscriptionId = entry.Subscription.SubscriptionId, DueUtc = dueUtc });
                    made = true;
                }
            }

            return made;
        }

        /// <summary>The schedule's time zone, UTC when this machine does not know it.</summary>
        internal static TimeZoneInfo TimeZone(SubscriptionOfDeviceReportOptions subscription)
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(subscription.RunTimeZone);
            }
            catch (Exception e) when (e is TimeZoneNotFoundException || e is InvalidTimeZoneException || e is ArgumentNullException)
            {
                return TimeZoneInfo.Utc;
            }
        }

        /// <summary>The times (UTC) the schedule fell due up to now.</summary>
        private static IEnumerable<DateTime> DueTimes(Entry entry, DateTime nowUtc)
        {
            var subscription = entry.Subscription;
            var zone = TimeZone(subscription);
            var first = subscription.StartsOn.Date;
            var storedOn = TimeZoneInfo.ConvertTimeFromUtc(entry.CreatedUtc, zone).Date;
            if (storedOn > first) first = storedOn;
            var today = TimeZoneInfo.ConvertTimeFromUtc(nowUtc, zone).Date;
            var last = subscription.EndsOn.Date < today ? subscription.EndsOn.Date : today;
            for (var day = first; day <= last; day = day.AddDays(1))
            {
                if (!FallsOn(subscription, day)) continue;
                var local = DateTime.SpecifyKind(day + subscription.RunTime, DateTimeKind.Unspecified);
                if (zone.IsInvalidTime(local)) continue;
                var dueUtc = TimeZoneInfo.ConvertTimeToUtc(local, zone);
                if (dueUtc <= nowUtc) yield return dueUtc;
            }
        }

        /// <summary>Whether the schedule runs on the day: daily; weekly on the named day; monthly on "first", "last" or the day number.</summary>
        private static bool FallsOn(SubscriptionOfDeviceReportOptions subscription, DateTime day)
        {
            switch (subscription.RunType)
            {
                case ScheduleType.Weekly:
                    return string.Equals(subscription.RunPattern, day.DayOfWeek.ToString(), StringComparison.OrdinalIgnoreCase);
                case ScheduleType.Monthly:
                    var lastDay = DateTime.DaysInMonth(day.Year, day.Month);
                    if (string.Equals(subscription.RunPattern, "first", StringComparison.OrdinalIgnoreCase)) return day.Day == 1;
                    if (string.Equals(subscription.RunPattern, "last", StringComparison.OrdinalIgnoreCase)) return day.Day == lastDay;
                    return int.TryParse(subscription.RunPattern, out var number) && day.Day == Math.Min(Math.Max(number, 1), lastDay);
                default:
                    return true;
            }
        }

        /// <summary>A stored schedule and when it was stored.</summary>
        internal class Entry
        {
            public DeviceReportSubscription Subscription { get; set; }
            public DateTime CreatedUtc { get; set; }
        }

        /// <summary>A run of a schedule.</summary>
        internal class Run
        {
            public Guid ReportRunId { get; set; }
            public Guid SubscriptionId { get; set; }
            public DateTime DueUtc { get; set; }
        }
    }
}
