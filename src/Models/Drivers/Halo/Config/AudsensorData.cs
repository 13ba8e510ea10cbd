/*
 * Maps a flat JSON object onto nullable properties through Newtonsoft.Json attributes, one key per
 * property, and is carried as the Data member of Audsensor. Numeric fields are split between long?
 * and double?, so only the double? fields can hold fractional values, and any key missing from the
 * payload leaves its property null.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class AudsensorData
    {
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        /// <summary>
        /// This is text, unlike the numeric _rtime above, and nothing in this class parses it or
        /// checks it against that value.
        /// </summary>
        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        [JsonProperty("cnt")]
        public long? Cnt { get; set; }

        [JsonProperty("d1")]
        public long? D1 { get; set; }

        [JsonProperty("d2")]
        public long? D2 { get; set; }

        [JsonProperty("d3")]
        public long? D3 { get; set; }

        [JsonProperty("d4")]
        public long? D4 { get; set; }

        [JsonProperty("gs")]
        public long? Gs { get; set; }

        [JsonProperty("l")]
        public double? L { get; set; }

        [JsonProperty("ol")]
        public long? Ol { get; set; }

        [JsonProperty("or")]
        public long? Or { get; set; }

        /// <summary>
        /// The orms0 to orms3 fields are long? while rms0 to rms3 below are double?, so changing
        /// either group's type changes which payload numbers it can hold.
        /// </summary>
        [JsonProperty("orms0")]
        public long? Orms0 { get; set; }

        [JsonProperty("orms1")]
        public long? Orms1 { get; set; }

        [JsonProperty("orms2")]
        public long? Orms2 { get; set; }

        [JsonProperty("orms3")]
        public long? Orms3 { get; set; }

        [JsonProperty("r")]
        public double? R { get; set; }

        [JsonProperty("rdfail")]
        public long? Rdfail { get; set; }

        [JsonProperty("rms0")]
        public double? Rms0 { get; set; }

        [JsonProperty("rms1")]
        public double? Rms1 { get; set; }

        [JsonProperty("rms2")]
        public double? Rms2 { get; set; }

        [JsonProperty("rms3")]
        public double? Rms3 { get; set; }

        [JsonProperty("sum")]
        public double? Sum { get; set; }

        [JsonProperty("t")]
        public long? T { get; set; }
    }
}
