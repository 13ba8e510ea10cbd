/*
 * Maps the JSON keys "color" and "pattern" to nullable integers; missing keys stay null.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public partial class Led
    {
        [JsonProperty("color")]
        public long? Color { get; set; }

        [JsonProperty("pattern")]
        public long? Pattern { get; set; }
    }
}
