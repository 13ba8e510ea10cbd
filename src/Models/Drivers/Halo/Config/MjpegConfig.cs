/*
 * Describes a nested JSON settings object: MjpegConfig holds sub-objects for the alert, canvas,
 * header and ht keys plus two nullable numeric limits. Newtonsoft leaves a sub-object null when
 * its key is absent.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public class MjpegConfig
    {
        [JsonProperty("alert")]
        public Alert Alert { get; set; }

        [JsonProperty("canvas")]
        public Canvas Canvas { get; set; }

        [JsonProperty("header")]
        public Header Header { get; set; }

        [JsonProperty("ht")]
        public Ht Ht { get; set; }

        [JsonProperty("maxClients")]
        public long? MaxClients { get; set; }

        [JsonProperty("refreshRate")]
        public long? RefreshRate { get; set; }
    }

    public class Alert
    {
        [JsonProperty("color")]
        public string Color { get; set; }

        /// <summary>
        /// This defaults to false when the alert object lacks the key.
        /// </summary>
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Holds three colour strings plus nullable dimensions; Height, Width and Padding stay null,
    /// not zero, when omitted.
    /// </summary>
    public class Canvas
    {
        [JsonProperty("color1")]
        public string Color1 { get; set; }

        [JsonProperty("color2")]
        public string Color2 { get; set; }

        [JsonProperty("color3")]
        public string Color3 { get; set; }

        [JsonProperty("height")]
        public long? Height { get; set; }

        [JsonProperty("padding")]
        public long? Padding { get; set; }

        [JsonProperty("width")]
        public long? Width { get; set; }
    }
}
