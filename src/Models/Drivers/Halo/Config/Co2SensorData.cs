/*
 * Holds the fields of one JSON object for Newtonsoft.Json to fill, with each property bound to its
 * exact key through JsonProperty; every number is nullable, so a missing or null key leaves null
 * rather than zero.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Co2SensorData
    {
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        /// <summary>
        /// Kept as a raw string and not parsed into a number or a date.
        /// </summary>
        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        [JsonProperty("blerr")]
        public long? Blerr { get; set; }

        [JsonProperty("blsav")]
        public long? Blsav { get; set; }

        [JsonProperty("cnt")]
        public long? Cnt { get; set; }

        [JsonProperty("co2")]
        public long? Co2 { get; set; }

        [JsonProperty("co2bl")]
        public long? Co2Bl { get; set; }

        [JsonProperty("co2err")]
        public long? Co2Err { get; set; }

        /// <summary>
        /// Co2F and Tvocf are the only fractional fields in this class; the other numeric fields
        /// take whole numbers.
        /// </summary>
        [JsonProperty("co2f")]
        public double? Co2F { get; set; }

        [JsonProperty("time")]
        public long? Time { get; set; }

        [JsonProperty("tvoc")]
        public long? Tvoc { get; set; }

        [JsonProperty("tvocbl")]
        public long? Tvocbl { get; set; }

        [JsonProperty("tvocerr")]
        public long? Tvocerr { get; set; }

        [JsonProperty("tvocf")]
        public double? Tvocf { get; set; }
    }
}
