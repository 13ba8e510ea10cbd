/*
 * Maps camelCase JSON log settings; both numeric values are nullable, so a missing key yields null
 * rather than zero.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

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
