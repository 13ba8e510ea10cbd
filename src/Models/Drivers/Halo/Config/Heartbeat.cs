/*
 * Maps a JSON heartbeat settings object; Port and Seconds are nullable longs that stay null when
 * absent, while On and Tcp default to false.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class Heartbeat
    {
        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("on")]
        public bool On { get; set; }

        [JsonProperty("port")]
        public long? Port { get; set; }

        [JsonProperty("seconds")]
        public long? Seconds { get; set; }

        [JsonProperty("tcp")]
        public bool Tcp { get; set; }
    }
}
