/*
 * Maps the three logging keys. LogLevel and MaxLogDays stay null when the JSON omits them.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class Log
    {
        [JsonProperty("logDir")]
        public string LogDir { get; set; }

        [JsonProperty("logLevel")]
        public long? LogLevel { get; set; }

        [JsonProperty("maxLogDays")]
        public long? MaxLogDays { get; set; }
    }
}
