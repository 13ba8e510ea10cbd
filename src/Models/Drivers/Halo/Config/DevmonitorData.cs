/*
 * Maps a nested JSON object whose "core", "disk" and "memory" keys are read into the small Core
 * and Disk classes declared below; every scalar field is nullable, so absent keys stay null.
 */
using System;
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class DevmonitorData
    {
        [JsonProperty("_cid")]
        public long? Cid { get; set; }

        [JsonProperty("_rtime")]
        public long? Rtime { get; set; }

        [JsonProperty("_rtimet")]
        public string Rtimet { get; set; }

        [JsonProperty("core")]
        public Core Core { get; set; }

        [JsonProperty("cpuload")]
        public double? Cpuload { get; set; }

        [JsonProperty("disk")]
        public Disk Disk { get; set; }

        [JsonProperty("dwr")]
        public long? Dwr { get; set; }

        [JsonProperty("lowvcnt")]
        public long? Lowvcnt { get; set; }

        /// <summary>
        /// Memory reuses the Disk type, so the "memory" object is read with the same "percent" and
        /// "totalkb" keys.
        /// </summary>
        [JsonProperty("memory")]
        public Disk Memory { get; set; }

        [JsonProperty("wr1")]
        public long? Wr1 { get; set; }

        [JsonProperty("wr2")]
        public long? Wr2 { get; set; }
    }

    /// <summary>
    /// Holds the "c" and "f" values as nullable doubles.
    /// </summary>
    public class Core
    {
        [JsonProperty("c")]
        public double? C { get; set; }

        [JsonProperty("f")]
        public double? F { get; set; }
    }

    public class Disk
    {
        [JsonProperty("percent")]
        public double? Percent { get; set; }

        [JsonProperty("totalkb")]
        public long? Totalkb { get; set; }
    }
}
