/*
 * Defines Newtonsoft.Json shapes for the latest sensor payloads, each a wrapper that pairs a
 * string key with a data object. LatestHtsensor and LatestLuxsensor share that data-plus-key
 * layout and differ only in the type of Data. Nullable numeric properties stay null when their key
 * is absent.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class LatestHtsensor
    {
        /// <summary>
        /// Data is null when the payload has no data member, so callers must check it before
        /// reading any fields.
        /// </summary>
        [JsonProperty("data")]
        public HtsensorData Data { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }

    public class HtsensorData
    {
        /// <summary>
        /// The underscore-prefixed keys and the c, r and t keys use the same names and types as the
        /// matching members of GassensorData.
        /// </summary>
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        [JsonProperty("c")]
        public long? C { get; set; }

        /// <summary>
        /// Paired keys such as chiptemp and chipfilt, or cpu and cpufilt, are separate JSON
        /// members, and each maps to its own double.
        /// </summary>
        [JsonProperty("chipfilt")]
        public double? Chipfilt { get; set; }

        [JsonProperty("chiphum")]
        public double? Chiphum { get; set; }

        [JsonProperty("chiptemp")]
        public double? Chiptemp { get; set; }

        [JsonProperty("cpu")]
        public double? Cpu { get; set; }

        [JsonProperty("cpufilt")]
        public double? Cpufilt { get; set; }

        [JsonProperty("ctemp")]
        public double? Ctemp { get; set; }

        [JsonProperty("ftemp")]
        public double? Ftemp { get; set; }

        [JsonProperty("humidity")]
        public double? Humidity { get; set; }

        [JsonProperty("millibar")]
        public double? Millibar { get; set; }

        [JsonProperty("press")]
        public double? Press { get; set; }

        [JsonProperty("r")]
        public long? R { get; set; }

        [JsonProperty("t")]
        public long? T { get; set; }

        /// <summary>
        /// Apart from the shared keys, Tcpuerr is the only long. All the other readings are double.
        /// </summary>
        [JsonProperty("tcpuerr")]
        public long? Tcpuerr { get; set; }
    }


    public class LatestLuxsensor
    {
        /// <summary>
        /// Here Data is a LuxsensorData, which is filled by the same attribute mapping into
        /// whatever members that type declares.
        /// </summary>
        [JsonProperty("data")]
        public LuxsensorData Data { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
