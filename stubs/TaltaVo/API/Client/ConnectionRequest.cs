// Stand-in for the maker's library TaltaVo: credentials for a site.
namespace TaltaVo.API.Client
{
    /// <summary>Address and credentials of a site.</summary>
    public class ConnectionRequest
    {
        public string ServerAddress { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public AuthenticationType Authentication { get; set; }
    }
}
