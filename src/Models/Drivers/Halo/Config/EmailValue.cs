/*
 * Mirrors one JSON object with body, delay, enabled and subject keys through Newtonsoft attribute
 * mapping.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class EmailValue
    {
        [JsonProperty("body")]
        public string Body { get; set; }

        [JsonProperty("delay")]
        public long? Delay { get; set; }

        /// <summary>
        /// This is not nullable, so an absent key leaves it false.
        /// </summary>
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("subject")]
        public string Subject { get; set; }
    }
}
