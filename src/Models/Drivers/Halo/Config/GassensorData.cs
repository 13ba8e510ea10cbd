/*
 * Holds one gas-sensor reading that Newtonsoft.Json fills from a payload, with each property bound
 * to the JSON key named in its JsonProperty attribute. Every numeric property is nullable, so a
 * key missing from the payload leaves its property null instead of zero.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class GassensorData
    {
        /// <summary>
        /// The A-prefixed keys map to long, while the B, D and R keys that follow map to double, so
        /// the numeric type differs between these groups.
        /// </summary>
        [JsonProperty("Anh3")]
        public long? Anh3 { get; set; }

        [JsonProperty("Aox")]
        public long? Aox { get; set; }

        [JsonProperty("Ared")]
        public long? Ared { get; set; }

        [JsonProperty("Bnh3")]
        public double? Bnh3 { get; set; }

        [JsonProperty("Box")]
        public double? Box { get; set; }

        [JsonProperty("Bred")]
        public double? Bred { get; set; }

        [JsonProperty("Dnh3")]
        public double? Dnh3 { get; set; }

        [JsonProperty("Dox")]
        public double? Dox { get; set; }

        [JsonProperty("Dred")]
        public double? Dred { get; set; }

        [JsonProperty("Rnh3")]
        public double? Rnh3 { get; set; }

        [JsonProperty("Rox")]
        public double? Rox { get; set; }

        [JsonProperty("Rred")]
        public double? Rred { get; set; }

        [JsonProperty("Vcnt")]
        public long? Vcnt { get; set; }

        /// <summary>
        /// For the underscore-prefixed keys, the attribute maps the JSON name onto a plain C# name,
        /// so renaming the property does not change which key is read.
        /// </summary>
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        /// <summary>
        /// Rtimet is the only string here, so its value is kept exactly as sent and is not parsed
        /// as a number.
        /// </summary>
        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        /// <summary>
        /// On serialization, these short lowercase keys are written back exactly as they appear in
        /// the attributes.
        /// </summary>
        [JsonProperty("c")]
        public long? C { get; set; }

        [JsonProperty("co")]
        public double? Co { get; set; }

        [JsonProperty("nh3")]
        public double? Nh3 { get; set; }

        [JsonProperty("no2")]
        public double? No2 { get; set; }

        [JsonProperty("r")]
        public long? R { get; set; }

        [JsonProperty("s")]
        public long? S { get; set; }

        [JsonProperty("t")]
        public long? T { get; set; }
    }

}
