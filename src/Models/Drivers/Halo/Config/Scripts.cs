/*
 * Maps two string JSON keys, directory and virtualDirectory; either stays null when its key is
 * absent.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class Scripts
    {
        [JsonProperty("directory")]
        public string Directory { get; set; }

        [JsonProperty("virtualDirectory")]
        public string VirtualDirectory { get; set; }
    }
}
