/*
 * Groups five Aggression-shaped entries under their JSON keys, plus a "$clock$" value, so every
 * keyed entry of the event state deserializes into the same type.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class EventState
    {
        [JsonProperty("$clock$")]
        public long? Clock { get; set; }
        
        [JsonProperty("Aggression")]
        public Aggression Aggression { get; set; }
        
        [JsonProperty("CO")]
        public Aggression Co { get; set; }
        
        [JsonProperty("Vandal")]
        public Aggression Vandal { get; set; }
        
        [JsonProperty("Vape")]
        public Aggression Vape { get; set; }
        
        [JsonProperty("Vape_THC")]
        public Aggression VapeThc { get; set; }
    }
}
