/*
 * Newtonsoft.Json data classes that map an "algo" JSON object. Algo holds a nullable number, a
 * Doafters object and two Vape entries under the uppercase keys VAPE1 and VAPETHC1, each carrying
 * the two string fields s and d.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class Algo
    {
        private long? ADDABLE;
        private Doafters doafters;
        private Vape vape1;
        private Vape vapethc1;

        public Algo() { }

        [JsonProperty("ADDABLE")]
        public long? Addable { get => ADDABLE; set => ADDABLE = value; }

        [JsonProperty("doafters")]
        public Doafters Doafters { get => doafters; set => doafters = value; }

        [JsonProperty("VAPE1")]
        public Vape Vape1 { get => vape1; set => vape1 = value; }

        [JsonProperty("VAPETHC1")]
        public Vape Vapethc1 { get => vapethc1; set => vapethc1 = value; }
    }

    /// <summary>
    /// Doafters declares no members, so Json.NET by default skips whatever keys its JSON object
    /// holds, and the property only tells present from null.
    /// </summary>
    public class Doafters
    {
        public Doafters() { }
    }

    public class Vape
    {
        private string s;
        private string d;

        public Vape() { }

        [JsonProperty("s")]
        public string S { get => s; set => s = value; }

        [JsonProperty("d")]
        public string D { get => d; set => d = value; }
    }
}
