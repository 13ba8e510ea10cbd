/*
 * Binds the JSON "data" and "key" fields, pairing a Co2SensorData payload with its string key.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Co2Sensor
    {
        [JsonProperty("data")]
        public Co2SensorData Data { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
