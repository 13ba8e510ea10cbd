/*
 * Holds header display settings that Newtonsoft.Json reads from the JSON keys named in each
 * attribute.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Header
    {
        [JsonProperty("color")]
        public string Color { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// These bools are non-nullable, so a missing key leaves false and a JSON null fails
        /// deserialization.
        /// </summary>
        [JsonProperty("showDate")]
        public bool ShowDate { get; set; }

        [JsonProperty("showTime")]
        public bool ShowTime { get; set; }

        [JsonProperty("size")]
        public long? Size { get; set; }

        [JsonProperty("utcTime")]
        public bool UtcTime { get; set; }
    }
}
