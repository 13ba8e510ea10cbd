/*
 * Models one event entry of a driver configuration for Newtonsoft.Json. Each property binds to the
 * lowercase key in its JsonProperty attribute, not to its C# name, so renaming a property does not
 * change the JSON it reads or writes.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class Event
    {
        /// <summary>
        /// These bool flags are not nullable. A key missing from the JSON leaves them false, and
        /// serialization always writes them out.
        /// </summary>
        [JsonProperty("emailset")]
        public bool Emailset { get; set; }

        [JsonProperty("emailrst")]
        public bool Emailrst { get; set; }

        [JsonProperty("vmsset")]
        public bool Vmsset { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("conditions")]
        public string Conditions { get; set; }

        /// <summary>
        /// Numeric settings are long? so that a missing or null key stays null instead of becoming
        /// 0. Callers can then tell an unset value from zero.
        /// </summary>
        [JsonProperty("threshold")]
        public long? Threshold { get; set; }

        [JsonProperty("vmsrst")]
        public bool Vmsrst { get; set; }

        [JsonProperty("relay1")]
        public long? Relay1 { get; set; }

        [JsonProperty("relay2")]
        public long? Relay2 { get; set; }

        [JsonProperty("ledclr")]
        public long? Ledclr { get; set; }

        [JsonProperty("ledpat")]
        public long? Ledpat { get; set; }

        [JsonProperty("ledpri")]
        public long? Ledpri { get; set; }

        [JsonProperty("sound")]
        public string Sound { get; set; }

        /// <summary>
        /// Unlike the other nullable members, a null Sndpri is left out of serialized output
        /// instead of being written as null. Soundpri further down binds to the separate key
        /// soundpri and keeps the default null handling.
        /// </summary>
        [JsonProperty("sndpri", NullValueHandling = NullValueHandling.Ignore)]
        public long? Sndpri { get; set; }

        [JsonProperty("min")]
        public long? Min { get; set; }

        [JsonProperty("max")]
        public long? Max { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }

        [JsonProperty("order")]
        public long? Order { get; set; }

        [JsonProperty("soundpri")]
        public long? Soundpri { get; set; }
    }
}
