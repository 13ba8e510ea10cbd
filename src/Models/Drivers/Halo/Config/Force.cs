/*
 * Binds four JSON keys to properties; the three numeric ones are nullable long, so absent keys
 * read as null, while sound stays a string.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Force
    {
        [JsonProperty("ledclr")]
        public long? Ledclr { get; set; }
        
        [JsonProperty("ledpat")]
        public long? Ledpat { get; set; }
        
        [JsonProperty("secs")]
        public long? Secs { get; set; }
        
        [JsonProperty("sound")]
        public string Sound { get; set; }
    }
}
