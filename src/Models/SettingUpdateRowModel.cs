/*
 * Mutable row holding a site Guid, a setting definitions list and string slots for stream, codec,
 * frame rate, resolution and streaming mode, most with a paired id string; it has no logic, so
 * nothing here matches a value to its id.
 */
using TaltaVo.Models;
using System.Collections.Generic;

namespace ManagementToolbox.Models
{
    public class SettingUpdateRowModel
    {
        public SettingUpdateRowModel()
        {
        }

        /// <summary>
        /// Defaults to Guid.Empty until set, while the string members default to null.
        /// </summary>
        public System.Guid SiteId { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string StreamName { get; set; }
        public string StreamId { get; set; }
        public string Codec { get; set; }
        public string CodecName { get; set; }
        public string CodecId { get; set; }
        public string Fps { get; set; }
        public string FpsId { get; set; }
        public string Resolution { get; set; }
        public string ResolutionValue { get; set; }
        public string ResolutionId { get; set; }
        public string StreamingMode { get; set; }
        public string StreamingModeName { get; set; }
        public string StreamingModeId { get; set; }
        public string RecordingServer { get; set; }
        /// <summary>
        /// Null until assigned, because the constructor creates no list.
        /// </summary>
        public List<SettingDefinition> Settings { get; set; }
        public string ParentId { get; set; }
        public string Address { get; set; }
        public string Brand { get; set; }
    }
}
