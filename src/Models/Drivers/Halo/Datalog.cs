/*
 * Maps a datalog JSON object of two nullable integers, rate_secs and keep_days; a key absent from
 * the JSON leaves its property null.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{

    public class Datalog
    {
        private long? RATE_SECS;
        private long? KEEP_DAYS;

        public Datalog() { }

        [JsonProperty("rate_secs")]
        public long? RateSecs { get => RATE_SECS; set => RATE_SECS = value; }

        [JsonProperty("keep_days")]
        public long? KeepDays { get => KEEP_DAYS; set => KEEP_DAYS = value; }

    }
}
