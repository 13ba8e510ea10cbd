/*
 * Holds reverse-proxy settings read by Newtonsoft.Json; the numeric fields are long?, so an absent
 * or null value stays null rather than zero.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Revproxy
    {
        [JsonProperty("alert_delay")]
        public long? AlertDelay { get; set; }

        [JsonProperty("host")]
        public string Host { get; set; }

        [JsonProperty("port")]
        public long? Port { get; set; }

        [JsonProperty("ratesec")]
        public long? Ratesec { get; set; }
    }
}
