/*
 * Newtonsoft.Json data classes for the "api" settings section. Api carries port, realm,
 * verification, httpAuth and a worker count, plus two nested directory blocks: Public under the
 * key "public" and Scripts. ApiRequest wraps an Api as a single outer object. Scalars are nullable
 * or strings, so absent keys stay null after deserialization.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{

    /// <summary>
    /// The api property has no JsonProperty attribute, so Json.NET reads and writes it under its
    /// own name, "api".
    /// </summary>
    public class ApiRequest
    {
        private Api apiObj;
        public ApiRequest() { }
        public Api api { get => apiObj; set => apiObj = value; }

    }

    /// <summary>
    /// With DataContractAttribute present, Json.NET switches Api to opt-in member serialization.
    /// Only members marked JsonProperty or DataMember are read or written, so a property added
    /// without one is silently skipped. The Name given here does not rename any JSON key.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "api")]
    public class Api
    {

        private long? port;
        private string realm;
        private string verification;
        private string httpAuth;
        private Public pubObj;
        private Scripts scripts;
        private long? workers;

        public Api() { }

        [JsonProperty("port")]
        public long? Port { get => port; set => port = value; }

        [JsonProperty("realm")]
        public string Realm { get => realm; set => realm = value; }

        [JsonProperty("verification")]
        public string Verification { get => verification; set => verification = value; }

        [JsonProperty("httpAuth")]
        public string HttpAuth { get => httpAuth; set => httpAuth = value; }

        [JsonProperty("public")]
        public Public Public { get => pubObj; set => pubObj = value; }

        [JsonProperty("scripts")]
        public Scripts Scripts { get => scripts; set => scripts = value; }

        [JsonProperty("workers")]
        public long? Workers { get => workers; set => workers = value; }

    }

    /// <summary>
    /// Public matches Scripts' directory and virtualDirectory keys and adds a nullable maxage.
    /// </summary>
    public class Public
    {
        private long? maxage;
        private string directory;
        private string virtualDirectory;

        public Public() { }

        [JsonProperty("maxage")]
        public long? Maxage { get => maxage; set => maxage = value; }

        [JsonProperty("directory")]
        public string Directory { get => directory; set => directory = value; }

        [JsonProperty("virtualDirectory")]
        public string VirtualDirectory { get => virtualDirectory; set => virtualDirectory = value; }
    }

    /// <summary>
    /// Scripts has the same two string keys as Public, without maxage.
    /// </summary>
    public class Scripts
    {
        private string directory;
        private string virtualDirectory;

        public Scripts() { }

        [JsonProperty("directory")]
        public string Directory { get => directory; set => directory = value; }

        [JsonProperty("virtualDirectory")]
        public string VirtualDirectory { get => virtualDirectory; set => virtualDirectory = value; }
    }

}
