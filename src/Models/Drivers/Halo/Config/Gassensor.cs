/*
 * Pairs a GassensorData payload read from "data" with a string "key" field.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Gassensor
    {
        [JsonProperty("data")]
        public GassensorData Data { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }

}
