/*
 * Binds the JSON email-test reply through Newtonsoft.Json attributes to a typed Test object and an
 * untyped Verify array.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class HaloConfigResponseModelEmail
    {
        [JsonProperty("test")]
        public Test Test { get; set; }

        [JsonProperty("verify")]
        public object[] Verify { get; set; }
    }

    public class Test
    {
        [JsonProperty("msgid")]
        public long? Msgid { get; set; }

        /// <summary>
        /// C# forbids a member named like its enclosing type, hence TestTest while the attribute
        /// still maps the key "test".
        /// </summary>
        [JsonProperty("test")]
        public long? TestTest { get; set; }

        [JsonProperty("user")]
        public string User { get; set; }
    }
}
