/*
 * Maps the JSON keys keep_days and rate_secs onto nullable longs, so an absent key stays null.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class Datalog
    {
        [JsonProperty("keep_days")]
        public long? KeepDays { get; set; }

        [JsonProperty("rate_secs")]
        public long? RateSecs { get; set; }
    }
}
