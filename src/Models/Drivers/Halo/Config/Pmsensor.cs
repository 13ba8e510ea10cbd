/*
 * Models a JSON record that wraps a nested data object together with "id", "key" and "ts"; the
 * data object holds two reading arrays.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using System;
    using Newtonsoft.Json;

    public partial class Pmsensor
    {
        [JsonProperty("data")]
        public PmsensorData Data { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// Not nullable, unlike the other fields: a JSON null here makes Newtonsoft throw, and a
        /// missing key leaves default(DateTimeOffset).
        /// </summary>
        [JsonProperty("ts")]
        public DateTimeOffset Ts { get; set; }
    }

    public partial class PmsensorData
    {
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        [JsonProperty("delta")]
        public  double? [] Delta { get; set; }

        [JsonProperty("raw")]
        public  long? []Raw { get; set; }
    }
}
