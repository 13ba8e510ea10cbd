/*
 * Mutable row of string identifiers and values, flags, a setting-type enum and setting
 * definitions; nothing here keeps CurrentValue, UpdatedValue and IsDirty consistent.
 */
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using System.Collections.Generic;

namespace ManagementToolbox.Models
{
    public class SettingRowModel
    {
        public SettingRowModel()
        {
        }

        public string Id { get; set; }
        public string Name { get; set; }

        public string StreamName { get; set; }
        public string StreamId { get; set; }

        public string DefaultValue { get; set; }
        public string CurrentValue { get; set; }
        public string UpdatedValue { get; set; }

        public string UpdatedName { get; set; }

        public string SettingId { get; set; }
        public string RecordingServer { get; set; }
        /// <summary>
        /// Null until assigned, because the constructor creates no list.
        /// </summary>
        public List<SettingDefinition> Settings { get; set; }
        public string ParentId { get; set; }
        /// <summary>
        /// Selected and Selectable are independent, so nothing here stops Selected being true while
        /// Selectable is false.
        /// </summary>
        public bool Selected { get; set; }
        public bool Selectable { get; set; }

        public bool IsDirty { get; set; }

        public SettingType SettingType { get; set; }

        public string Address { get; set; }
        public string Brand { get; set; }
    }
}
