/*
 * Carries three color strings, each read by Newtonsoft.Json from the lowercase JSON key in its
 * attribute and not validated here.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Ht
    {
        [JsonProperty("rhcolor")]
        public string Rhcolor { get; set; }

        [JsonProperty("tccolor")]
        public string Tccolor { get; set; }

        [JsonProperty("tfcolor")]
        public string Tfcolor { get; set; }
    }
}
