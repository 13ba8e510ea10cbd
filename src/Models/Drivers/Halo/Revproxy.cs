/*
 * Binds the revproxy JSON block. AlertDelay reads the snake_case key alert_delay, and the three
 * numeric fields stay null when absent.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class Revproxy
    {
        [JsonProperty("host")]
        public string Host { get; set; }

        [JsonProperty("ratesec")]
        public long? Ratesec { get; set; }

        [JsonProperty("alert_delay")]
        public long? AlertDelay { get; set; }

        [JsonProperty("port")]
        public long? Port { get; set; }
    }
}
