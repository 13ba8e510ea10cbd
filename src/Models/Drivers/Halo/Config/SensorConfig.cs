/*
 * Models the sensor configuration tree that Newtonsoft.Json builds from one JSON object:
 * SensorConfig holds the audio map plus nested Htsensor, Luxsensor and Mics objects, each filled
 * from its own sub-object. Every number is nullable, so keys the device omits stay null and
 * callers must check HasValue before use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class SensorConfig
    {
        /// <summary>
        /// Keys are taken as sent with no fixed set, and each value may be null.
        /// </summary>
        [JsonProperty("aud")]
        public Dictionary<string, double?> Aud { get; set; }

        [JsonProperty("htsensor")]
        public SensorConfigHtsensor Htsensor { get; set; }

        [JsonProperty("luxsensor")]
        public SensorConfigLuxsensor Luxsensor { get; set; }

        [JsonProperty("mics")]
        public Mics Mics { get; set; }

        [JsonProperty("socket")]
        public long? Socket { get; set; }
    }

    public class SensorConfigHtsensor
    {
        [JsonProperty("chipfiltc")]
        public long? Chipfiltc { get; set; }

        /// <summary>
        /// Temperatures are double?, while the filter and offset fields beside them are long?.
        /// </summary>
        [JsonProperty("chiptempc")]
        public double? Chiptempc { get; set; }

        [JsonProperty("cpufiltc")]
        public long? Cpufiltc { get; set; }

        [JsonProperty("cputempc")]
        public double? Cputempc { get; set; }

        [JsonProperty("offsetc")]
        public long? Offsetc { get; set; }

        [JsonProperty("useroffset")]
        public long? Useroffset { get; set; }
    }

    public class SensorConfigLuxsensor
    {
        [JsonProperty("max")]
        public long? Max { get; set; }

        /// <summary>
        /// Min is double? and Max is long?, so the two bounds differ in type and nothing here
        /// checks one against the other.
        /// </summary>
        [JsonProperty("min")]
        public double? Min { get; set; }
    }

    public class Mics
    {
        [JsonProperty("dboffset")]
        public long? Dboffset { get; set; }

        [JsonProperty("gainL")]
        public long? GainL { get; set; }

        [JsonProperty("gainR")]
        public long? GainR { get; set; }

        [JsonProperty("levelL")]
        public long? LevelL { get; set; }

        [JsonProperty("levelR")]
        public long? LevelR { get; set; }
    }
}
