/*
 * Holds the heartbeat block of the configuration. Port and Seconds stay null when their keys are
 * absent, while Tcp and On fall back to false.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class Heartbeat
    {
        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("port")]
        public long? Port { get; set; }

        [JsonProperty("tcp")]
        public bool Tcp { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("seconds")]
        public long? Seconds { get; set; }

        [JsonProperty("on")]
        public bool On { get; set; }
    }
}
