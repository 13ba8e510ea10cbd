/*
 * Maps a JSON object with the strings "bld" and "ver", the numbers "hw" and "img", and a nested
 * "finfo" object. Every field of that nested object is kept as a string.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public partial class Versions
    {
        [JsonProperty("bld")]
        public string Bld { get; set; }

        [JsonProperty("finfo")]
        public Finfo Finfo { get; set; }

        [JsonProperty("hw")]
        public long? Hw { get; set; }

        /// <summary>
        /// Declared as double?, unlike the integer "hw", so a fractional value such as 1.5
        /// deserializes without loss.
        /// </summary>
        [JsonProperty("img")]
        public double? Img { get; set; }

        [JsonProperty("ver")]
        public string Ver { get; set; }
    }

    public partial class Finfo
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("dsr")]
        public string Dsr { get; set; }

        /// <summary>
        /// Kept as text rather than a number, so no numeric conversion or range check takes place.
        /// </summary>
        [JsonProperty("erase_size")]
        public string EraseSize { get; set; }

        [JsonProperty("fwrev")]
        public string Fwrev { get; set; }

        [JsonProperty("hwrev")]
        public string Hwrev { get; set; }

        [JsonProperty("manfid")]
        public string Manfid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("oemid")]
        public string Oemid { get; set; }

        [JsonProperty("serial")]
        public string Serial { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
