/*
 * Wraps the "events" JSON array as an Event array; a missing key leaves it null.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{

    public class Eventgen
    {
        private Event[] events;

        public Eventgen() { }

        [JsonProperty("events")]
        public Event[] Events { get => events; set => events = value; }

    }
}
