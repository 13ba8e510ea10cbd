/*
 * Holds SMTP mail settings bound by Newtonsoft.Json; server, sender, credential and recipient
 * fields are kept as sent, with no checks here.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Smtp
    {
        [JsonProperty("doafters")]
        public SelfTest Doafters { get; set; }

        [JsonProperty("fromEmail")]
        public string FromEmail { get; set; }

        [JsonProperty("host")]
        public string Host { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("passwordc")]
        public string Passwordc { get; set; }

        [JsonProperty("port")]
        public long? Port { get; set; }

        /// <summary>
        /// A JSON array of addresses; a missing key leaves it null, not empty.
        /// </summary>
        [JsonProperty("rcptEmails")]
        public string[] RcptEmails { get; set; }

        /// <summary>
        /// Non-nullable, so an absent key leaves Tls false.
        /// </summary>
        [JsonProperty("tls")]
        public bool Tls { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
