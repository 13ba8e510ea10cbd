/*
 * Maps a JSON object keyed by sensor names to one property per sensor, each typed by its own
 * class; a key absent from the JSON leaves its property null.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Latest
    {
        [JsonProperty("accsensor")]
        public Accsensor Accsensor { get; set; }
        
        [JsonProperty("audsensor")]
        public Audsensor Audsensor { get; set; }
        
        [JsonProperty("co2sensor")]
        public Co2Sensor Co2Sensor { get; set; }

        [JsonProperty("devmonitor")]
        public Devmonitor Devmonitor { get; set; }

        [JsonProperty("gassensor")]
        public Gassensor Gassensor { get; set; }

        [JsonProperty("htsensor")]
        public LatestHtsensor Htsensor { get; set; }

        [JsonProperty("luxsensor")]
        public LatestLuxsensor Luxsensor { get; set; }

        [JsonProperty("pmsensor")]
        public Pmsensor Pmsensor { get; set; }
    }
    
    /// <summary>
    /// Accsensor pairs the sensor's nested data object with a string key, both bound by their
    /// lowercase JSON names.
    /// </summary>
    public class Accsensor
    {
        [JsonProperty("data")]
        public AccsensorData Data { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
