/*
 * Maps a flat JSON object of readings onto properties through Newtonsoft.Json, with each
 * JsonProperty attribute binding one JSON key to one property. Every numeric property is nullable,
 * so a key absent from the payload leaves its property null instead of 0, and a zero reading stays
 * distinguishable from a missing one.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class AccsensorData
    {
        /// <summary>
        /// The attribute is required for the underscore-prefixed keys, because without it the name
        /// Cid would not match the JSON key "_cid" and the value would be left null.
        /// </summary>
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        /// <summary>
        /// This is the only text member here, unlike the numeric _rtime above, and nothing in this
        /// class parses it or checks it against that value.
        /// </summary>
        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        [JsonProperty("amag")]
        public long? Amag { get; set; }

        [JsonProperty("ax")]
        public long? Ax { get; set; }

        [JsonProperty("ay")]
        public long? Ay { get; set; }

        [JsonProperty("az")]
        public long? Az { get; set; }

        [JsonProperty("calct")]
        public long? Calct { get; set; }

        [JsonProperty("cnt")]
        public long? Cnt { get; set; }

        [JsonProperty("d1")]
        public long? D1 { get; set; }

        [JsonProperty("d2")]
        public long? D2 { get; set; }

        [JsonProperty("dist")]
        public long? Dist { get; set; }

        [JsonProperty("mag")]
        public long? Mag { get; set; }

        [JsonProperty("move")]
        public long? Move { get; set; }

        [JsonProperty("or")]
        public long? Or { get; set; }

        [JsonProperty("stt")]
        public long? Stt { get; set; }

        [JsonProperty("t")]
        public long? T { get; set; }

        [JsonProperty("velo")]
        public long? Velo { get; set; }

        [JsonProperty("waitt")]
        public long? Waitt { get; set; }

        [JsonProperty("x")]
        public long? X { get; set; }

        [JsonProperty("y")]
        public long? Y { get; set; }

        [JsonProperty("z")]
        public long? Z { get; set; }
    }
}
