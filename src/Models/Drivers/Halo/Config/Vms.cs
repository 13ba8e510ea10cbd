/*
 * Holds VMS connection settings read by Newtonsoft.Json; Reset and Set share the Set type, each
 * pairing a Send flag with a String value from its own JSON object.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Vms
    {
        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// Delay stays a string while Timeout is long?, so callers must parse Delay themselves.
        /// </summary>
        [JsonProperty("delay")]
        public string Delay { get; set; }

        [JsonProperty("port")]
        public long? Port { get; set; }

        [JsonProperty("pswdc")]
        public string Pswdc { get; set; }

        [JsonProperty("pswdo")]
        public string Pswdo { get; set; }

        [JsonProperty("reset")]
        public Set Reset { get; set; }

        [JsonProperty("set")]
        public Set Set { get; set; }

        [JsonProperty("tcp")]
        public string Tcp { get; set; }

        [JsonProperty("timeout")]
        public long? Timeout { get; set; }

        [JsonProperty("user")]
        public string User { get; set; }
    }

    public class Set
    {
        [JsonProperty("send")]
        public bool Send { get; set; }

        /// <summary>
        /// Named String after the JSON key "string", which the attribute maps.
        /// </summary>
        [JsonProperty("string")]
        public string String { get; set; }
    }
}
