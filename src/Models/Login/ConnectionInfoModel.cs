using System.Collections.Generic;

namespace ManagementToolbox.Models.Login
{
    /// <summary>
    /// A server address with the user who logged in to it; History holds the later logins to the
    /// same address.
    /// </summary>
    public class ConnectionInfoModel
    {
        public string Address { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Encrypted password.
        /// </summary>
        public string Password { get; set; }
        public List<ConnectionInfoModel> History { get; set; } = new List<ConnectionInfoModel>();
    }
}
