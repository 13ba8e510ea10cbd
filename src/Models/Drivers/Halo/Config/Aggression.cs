/*
 * Maps a JSON object to properties with Newtonsoft.Json, each JsonProperty giving the exact wire
 * key, so renaming a C# property leaves the JSON unchanged. Counts are nullable long and readings
 * nullable double, so an absent key reads as null rather than zero.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Aggression
    {
        /// <summary>
        /// Above is a non-nullable bool, so a missing "above" key leaves false, which cannot be
        /// told apart from an explicit false.
        /// </summary>
        [JsonProperty("above")]
        public bool Above { get; set; }
        
        [JsonProperty("booly")]
        public string Booly { get; set; }
        
        [JsonProperty("cloud_changed")]
        public long? CloudChanged { get; set; }
        
        [JsonProperty("em_changed")]
        public long? EmChanged { get; set; }
        
        [JsonProperty("em_set")]
        public long? EmSet { get; set; }
        
        [JsonProperty("err")]
        public string Err { get; set; }
        
        [JsonProperty("inuse")]
        public long? Inuse { get; set; }

        [JsonProperty("log_set")]
        public long? LogSet { get; set; }
        
        [JsonProperty("msg_changed")]
        public long? MsgChanged { get; set; }
        
        [JsonProperty("msg_set")]
        public long? MsgSet { get; set; }
        
        [JsonProperty("numeric")]
        public string Numeric { get; set; }
        
        [JsonProperty("rawval")]
        public double? Rawval { get; set; }
        
        [JsonProperty("refs")]
        public SelfTest Refs { get; set; }
        
        [JsonProperty("test")]
        public long? Test { get; set; }
        
        [JsonProperty("val")]
        public double? Val { get; set; }
        
        /// <summary>
        /// Only this property ignores nulls: a null Cloud is left out when serializing, and a JSON
        /// null is skipped when reading.
        /// </summary>
        [JsonProperty("cloud", NullValueHandling = NullValueHandling.Ignore)]
        public long? Cloud { get; set; }
    }
}
