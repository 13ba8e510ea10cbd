/*
 * Maps five short JSON keys to nullable integers, so a missing or null key yields null and a
 * partial object still deserializes.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public partial class Relay
    {
        [JsonProperty("but")]
        public long? But { get; set; }

        [JsonProperty("k1")]
        public long? K1 { get; set; }

        [JsonProperty("k2")]
        public long? K2 { get; set; }

        [JsonProperty("test")]
        public long? Test { get; set; }

        [JsonProperty("wd")]
        public long? Wd { get; set; }
    }
}
