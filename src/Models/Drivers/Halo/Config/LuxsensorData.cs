/*
 * Deserializes one JSON object of sensor readings, mapping each short key to a property of the
 * same name. Every numeric field is nullable, so a key that is missing or null leaves its property
 * null rather than zero. Callers can therefore tell an absent reading from a real zero.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public partial class LuxsensorData
    {
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        /// <summary>
        /// Kept as raw text beside the integer "_rtime"; nothing here parses it or checks that the
        /// two agree.
        /// </summary>
        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        [JsonProperty("alux")]
        public double? Alux { get; set; }

        [JsonProperty("aluxfilt")]
        public double? Aluxfilt { get; set; }

        [JsonProperty("atime")]
        public long? Atime { get; set; }

        [JsonProperty("ch0")]
        public long? Ch0 { get; set; }

        [JsonProperty("ch1")]
        public long? Ch1 { get; set; }

        [JsonProperty("d0")]
        public long? D0 { get; set; }

        [JsonProperty("d1")]
        public long? D1 { get; set; }

        [JsonProperty("d2")]
        public long? D2 { get; set; }

        [JsonProperty("d3")]
        public long? D3 { get; set; }

        [JsonProperty("displux")]
        public long? Displux { get; set; }

        [JsonProperty("luxage")]
        public long? Luxage { get; set; }

        [JsonProperty("luxoff")]
        public long? Luxoff { get; set; }

        [JsonProperty("stuck")]
        public long? Stuck { get; set; }

        [JsonProperty("time")]
        public long? Time { get; set; }
    }
}
