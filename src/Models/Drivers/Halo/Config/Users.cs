/*
 * Describes a nested JSON shape: a users object holding one "admin" entry, which carries a name, a
 * flag and an auth object.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;

    public partial class Users
    {
        [JsonProperty("admin")]
        public Admin Admin { get; set; }
    }

    public partial class Admin
    {
        [JsonProperty("auth")]
        public Auth Auth { get; set; }

        /// <summary>
        /// Non-nullable bool: a missing key leaves false, while a JSON null fails deserialization.
        /// </summary>
        [JsonProperty("isAdmin")]
        public bool IsAdmin { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public partial class Auth
    {
        [JsonProperty(".")]
        public string Empty { get; set; }

        [JsonProperty("42b7989b9ec12198777b0b7bd6748574")]
        public string The42B7989B9Ec12198777B0B7Bd6748574 { get; set; }
    }
}
