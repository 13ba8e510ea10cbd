// Stand-in for the maker's library TaltaVo: a site's mail server settings.
namespace TaltaVo.API.Client
{
    /// <summary>Mail server a site sends with.</summary>
    public class SmtpConfiguration
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseTLS { get; set; }
    }
}
