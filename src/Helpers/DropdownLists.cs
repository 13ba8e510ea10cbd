/*
 * Builds the item lists that drop-down controls bind to: server copies, device types, time zones,
 * days of the month, times of day and storage filter choices. Most lists pair a display text with
 * a value, either through CommonHelper.GetMenuItem for RadListDataItem lists or as
 * DropdownMenuItem objects. Each call builds a new list.
 */
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Enum;
using ManagementToolbox.Models.Telerik;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Helpers
{
    public class DropdownLists
    {
        /// <summary>
        /// Get a clean list of servers for getting hardware from the environment
        /// </summary>
        public static List<ServerModel> ServerList(List<ServerModel> servers)
        {
            // Returns new ServerModel objects holding only Id and Name, with Selected reset to
            // false, so the input models and their selection state are left as they were.
            List<ServerModel> list = new List<ServerModel>();
            foreach(ServerModel server in servers)
            {
                list.Add(new ServerModel() { Id = server.Id, Name = server.Name, Selected = false });
            }
            return list;
        }

        public static List<RadListDataItem> DeviceTypeList()
        {
            var camera = CommonHelper.GetMenuItem("Cameras", NodeType.Camera);
            var mic = CommonHelper.GetMenuItem("Audio (input)", NodeType.Microphone);
            var speaker = CommonHelper.GetMenuItem("Audio (output)", NodeType.Speaker);
            var input = CommonHelper.GetMenuItem("Inputs", NodeType.Input);
            var output = CommonHelper.GetMenuItem("Outputs", NodeType.Output);
            var metadata = CommonHelper.GetMenuItem("Metadata", NodeType.Metadata);
            return new List<RadListDataItem>() { camera, mic, speaker, input, output, metadata };
        }

        public static List<DropdownMenuItem> TimezoneList()
        {
            List<DropdownMenuItem> list = new List<DropdownMenuItem>();
            // Items follow the order GetSystemTimeZones returns. The text is the display name, and
            // the value is the time zone Id, which TimeZoneInfo.FindSystemTimeZoneById accepts.
            TimeZoneInfo[] timezones = TimeZoneInfo.GetSystemTimeZones().ToArray();

            foreach(TimeZoneInfo ti in timezones)
            {
                list.Add(new DropdownMenuItem { Text = ti.DisplayName, Value = ti.Id });
            }

            return list;
        }

        public static List<DropdownMenuItem> DaysOfMonth()
        {
            List<DropdownMenuItem> list = new List<DropdownMenuItem>();

            // The loop yields days 2 through 30, which is 29 items, each with the day number boxed
            // as its value.
            for(int i=2; i<31; i++)
            {
                list.Add(new DropdownMenuItem { Text = i.ToString(), Value = (Object) i });
            }

            return list;
        }

        public static List<DropdownMenuItem> TimeOfDay(int intervalMinutes)
        {
            List<DropdownMenuItem> list = new List<DropdownMenuItem>();
            int interval;

            // A zero or negative interval falls back to 60 minutes, which also keeps the division
            // below from dividing by zero.
            if (intervalMinutes <= 0)
                interval = 60;
            else
                interval = intervalMinutes;

            // Produces 720 / interval slots (integer division) starting at midnight, so only the
            // first twelve hours are covered. An interval of 60 gives 12 items from 12:00 AM to
            // 11:00 AM, and 7 gives 102 items ending at 11:47 AM. Text and value are the same
            // formatted string, and its AM/PM marker follows the current culture.
            Enumerable.Range(0, (int)new TimeSpan(12, 00, 0).TotalMinutes / interval)
                 .Select(i => DateTime.Today.AddMinutes(i * interval).ToString("h:mm tt"))
                   .ToList()
                     .ForEach(x => list.Add(new DropdownMenuItem() { Text = x, Value = x }));

            return list;
        }

        /// <summary>
        /// Camera storage drop down list
        /// </summary>
        public static List<RadListDataItem> CameraStorageTopCount()
        {
            // Values are the counts 10 to 50 in steps of ten, and each item shows its own number.
            var ten = CommonHelper.GetMenuItem("10", 10);
            var twenty = CommonHelper.GetMenuItem("20", 20);
            var thirty = CommonHelper.GetMenuItem("30", 30);
            var fourty = CommonHelper.GetMenuItem("40", 40);
            var fifty = CommonHelper.GetMenuItem("50", 50);
            return new List<RadListDataItem>() { ten, twenty, thirty, fourty, fifty };
        }

        public static List<RadListDataItem> RecorderStorageThreshold()
        {
            // Values are whole-number percentages; only the text adds the percent sign.
            var fifteen = CommonHelper.GetMenuItem("15%", 15);
            var twentyFive = CommonHelper.GetMenuItem("25%", 25);
            var thirtyFive = CommonHelper.GetMenuItem("35%", 35);
            var fourtyFive = CommonHelper.GetMenuItem("45%", 45);
            return new List<RadListDataItem>() { fifteen, twentyFive, thirtyFive, fourtyFive};
        }

        public static List<RadListDataItem> RecorderStorageTypes()
        {
            // Values are FilterStorageType members, with All first.
            var all = CommonHelper.GetMenuItem("All", FilterStorageType.All);
            var live = CommonHelper.GetMenuItem("Live", FilterStorageType.Live);
            var archive = CommonHelper.GetMenuItem("Archive", FilterStorageType.Archive);
            var other = CommonHelper.GetMenuItem("Other", FilterStorageType.Other);
            return new List<RadListDataItem>() { all, live, archive, other};
        }
    }
}
