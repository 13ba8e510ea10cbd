/*
 * Maps one email entry of the response: an enabled flag, subject and body strings, and a nullable
 * delay, each read by Json.NET from the lowercase key named on its property.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{

    public class Email
    {
        /// <summary>
        /// Non-nullable, so an entry without "enabled" deserializes as false, not null.
        /// </summary>
        private bool enabled;
        private string subject;
        private string body;
        private long? delay;

        public Email() { }

        [JsonProperty("enabled")]
        public bool Enabled { get => enabled; set => enabled = value; }

        [JsonProperty("subject")]
        public string Subject { get => subject; set => subject = value; }

        [JsonProperty("body")]
        public string Body { get => body; set => body = value; }

        [JsonProperty("delay")]
        public long? Delay { get => delay; set => delay = value; }

    }
}
