/*
 * Models a JSON list of event records: Eventgen wraps the events array, and each Event maps its
 * flat keys one to one through Newtonsoft attributes. The numeric fields are nullable longs that
 * stay null when their key is absent. The bool flags fall back to false instead, so after
 * deserialization a missing flag and an explicit false look the same.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class Eventgen
    {
        /// <summary>
        /// This is null, not an empty array, when the JSON has no events key.
        /// </summary>
        [JsonProperty("events")]
        public Event[] Events { get; set; }
    }

    public class Event
    {
        [JsonProperty("color")]
        public string Color { get; set; }

        /// <summary>
        /// Conditions is kept as a plain string, so this model does not parse its contents.
        /// </summary>
        [JsonProperty("conditions")]
        public string Conditions { get; set; }

        [JsonProperty("emailrst")]
        public bool Emailrst { get; set; }

        [JsonProperty("emailset")]
        public bool Emailset { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("ledclr")]
        public long? Ledclr { get; set; }

        [JsonProperty("ledpat")]
        public long? Ledpat { get; set; }

        [JsonProperty("ledpri")]
        public long? Ledpri { get; set; }

        [JsonProperty("max")]
        public long? Max { get; set; }

        [JsonProperty("min")]
        public long? Min { get; set; }

        [JsonProperty("order")]
        public long? Order { get; set; }

        [JsonProperty("relay1")]
        public long? Relay1 { get; set; }

        [JsonProperty("relay2")]
        public long? Relay2 { get; set; }

        [JsonProperty("sound")]
        public string Sound { get; set; }

        [JsonProperty("soundpri")]
        public long? Soundpri { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("threshold")]
        public long? Threshold { get; set; }

        [JsonProperty("vmsrst")]
        public bool Vmsrst { get; set; }

        [JsonProperty("vmsset")]
        public bool Vmsset { get; set; }
    }
}
