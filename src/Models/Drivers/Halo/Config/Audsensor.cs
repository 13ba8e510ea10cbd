/*
 * Binds the JSON "data" and "key" fields, pairing an AudsensorData payload with its string key.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Audsensor
    {
        [JsonProperty("data")]
        public AudsensorData Data { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
