/*
 * Newtonsoft.Json maps these classes to and from JSON objects. Smtp nests a Doafters value, and
 * Vms nests two Set objects. Strings and nullable numbers read as null when their key is missing,
 * while the plain bool members read as false.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class Smtp
    {
        [JsonProperty("host")] public string Host { get; set; }

        [JsonProperty("port")] public long? Port { get; set; }

        [JsonProperty("username")] public string Username { get; set; }

        [JsonProperty("password")] public string Password { get; set; }

        [JsonProperty("passwordc")] public string Passwordc { get; set; }

        [JsonProperty("tls")] public bool Tls { get; set; }

        /// <summary>
        /// This member is filled from a JSON array. A missing key leaves it null, not an empty
        /// array.
        /// </summary>
        [JsonProperty("rcptEmails")] public string[] RcptEmails { get; set; }

        [JsonProperty("fromEmail")] public string FromEmail { get; set; }

        [JsonProperty("doafters")] public Doafters Doafters { get; set; }
    }
    
    public class Vms
    {
        [JsonProperty("address")] public string Address { get; set; }

        [JsonProperty("port")] public long? Port { get; set; }

        [JsonProperty("user")] public string User { get; set; }

        [JsonProperty("pswdc")] public string Pswdc { get; set; }

        [JsonProperty("pswdo")] public string Pswdo { get; set; }

        [JsonProperty("tcp")] public string Tcp { get; set; }

        [JsonProperty("delay")] public string Delay { get; set; }

        [JsonProperty("timeout")] public long? Timeout { get; set; }

        [JsonProperty("set")] public Set Set { get; set; }

        /// <summary>
        /// Reset reuses the Set type, so "set" and "reset" carry the same "string" and "send" keys.
        /// </summary>
        [JsonProperty("reset")] public Set Reset { get; set; }
    }

    public class Set
    {
        [JsonProperty("string")] public string String { get; set; }

        [JsonProperty("send")] public bool Send { get; set; }
    }

}
