/*
 * Maps the directory, maxage and virtualDirectory JSON keys; maxage is nullable, so omitting it
 * leaves null.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class Public
    {
        [JsonProperty("directory")]
        public string Directory { get; set; }

        [JsonProperty("maxage")]
        public long? Maxage { get; set; }

        [JsonProperty("virtualDirectory")]
        public string VirtualDirectory { get; set; }
    }
}
