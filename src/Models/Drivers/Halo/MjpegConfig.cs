/*
 * Describes the MJPEG settings block as a tree of Newtonsoft.Json models. MjpegConfig holds two
 * nullable numeric limits and four nested objects, and each nested object is deserialized from the
 * JSON object under its own key into the matching class below.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class MjpegConfig
    {
        [JsonProperty("refreshRate")]
        public long? RefreshRate { get; set; }

        [JsonProperty("maxClients")]
        public long? MaxClients { get; set; }

        /// <summary>
        /// The nested members are reference types. When their key is missing or null they stay
        /// null, so callers must check them before reading their properties.
        /// </summary>
        [JsonProperty("alert")]
        public Alert Alert { get; set; }

        [JsonProperty("header")]
        public Header Header { get; set; }

        [JsonProperty("canvas")]
        public Canvas Canvas { get; set; }

        [JsonProperty("ht")]
        public Ht Ht { get; set; }
    }

    public class Alert
    {
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }
    }

    /// <summary>
    /// Width, height and padding are nullable longs. The three colors are plain strings, and
    /// nothing here checks their format.
    /// </summary>
    public class Canvas
    {
        [JsonProperty("width")]
        public long? Width { get; set; }

        [JsonProperty("height")]
        public long? Height { get; set; }

        [JsonProperty("color1")]
        public string Color1 { get; set; }

        [JsonProperty("color2")]
        public string Color2 { get; set; }

        [JsonProperty("color3")]
        public string Color3 { get; set; }

        [JsonProperty("padding")]
        public long? Padding { get; set; }
    }

    /// <summary>
    /// ShowDate, ShowTime and UtcTime are plain bools, so a header object that lacks them
    /// deserializes with all three false.
    /// </summary>
    public class Header
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("showDate")]
        public bool ShowDate { get; set; }

        [JsonProperty("showTime")]
        public bool ShowTime { get; set; }

        [JsonProperty("utcTime")]
        public bool UtcTime { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }

        [JsonProperty("size")]
        public long? Size { get; set; }
    }

    /// <summary>
    /// Holds three color strings read from the keys tccolor, tfcolor and rhcolor.
    /// </summary>
    public class Ht
    {
        [JsonProperty("tccolor")]
        public string Tccolor { get; set; }

        [JsonProperty("tfcolor")]
        public string Tfcolor { get; set; }

        [JsonProperty("rhcolor")]
        public string Rhcolor { get; set; }
    }
}
