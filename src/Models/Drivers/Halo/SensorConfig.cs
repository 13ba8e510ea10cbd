/*
 * Newtonsoft.Json maps these classes to a nested JSON object. SensorConfig holds the top-level
 * keys, and Luxsensor, Htsensor and Mics hold the nested objects. The JsonProperty names decide
 * which JSON keys fill each member. Every numeric member is nullable, so a missing or null value
 * reads as null rather than 0.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class SensorConfig
    {
        [JsonProperty("socket")] public long? Socket { get; set; }

        [JsonProperty("luxsensor")] public Luxsensor Luxsensor { get; set; }

        [JsonProperty("htsensor")] public Htsensor Htsensor { get; set; }

        /// <summary>
        /// Any key inside "aud" is accepted, and a null value in it stays null.
        /// </summary>
        [JsonProperty("aud")] public Dictionary<string, double?> Aud { get; set; }

        [JsonProperty("mics")] public Mics Mics { get; set; }
    }
    
    public class Htsensor
    {
        [JsonProperty("chiptempc")] public double? Chiptempc { get; set; }

        [JsonProperty("cputempc")] public double? Cputempc { get; set; }

        [JsonProperty("offsetc")] public long? Offsetc { get; set; }

        [JsonProperty("chipfiltc")] public long? Chipfiltc { get; set; }

        [JsonProperty("cpufiltc")] public long? Cpufiltc { get; set; }

        [JsonProperty("useroffset")] public long? Useroffset { get; set; }
    }

    public class Luxsensor
    {
        [JsonProperty("min")] public double? Min { get; set; }

        [JsonProperty("max")] public long? Max { get; set; }
    }

    public class Mics
    {
        [JsonProperty("levelL")] public long? LevelL { get; set; }

        [JsonProperty("levelR")] public long? LevelR { get; set; }

        [JsonProperty("gainL")] public long? GainL { get; set; }

        [JsonProperty("gainR")] public long? GainR { get; set; }

        [JsonProperty("dboffset")] public long? Dboffset { get; set; }
    }
}
