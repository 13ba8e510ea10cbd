using System;
using System.Collections.Generic;

namespace ManagementToolbox.Models.Login
{
    /// <summary>
    /// What the login form remembers for one Windows user: addresses, user names, saved passwords
    /// and the login history. Stored encrypted.
    /// </summary>
    public class LoginConfiguration
    {
        /// <summary>
        /// The Windows user (SID, or user name) the file belongs to.
        /// </summary>
        public string Name { get; set; }
        public DateTime UpdatedDate { get; set; }
        public List<string> ServerAddresses { get; set; } = new List<string>();
        public List<string> UsernameList { get; set; } = new List<string>();
        /// <summary>
        /// Encrypted password by user name.
        /// </summary>
        public Dictionary<string, string> SavedUserList { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// Null until the first login is recorded.
        /// </summary>
        public List<ConnectionInfoModel> LoginHistoryList { get; set; }
    }
}
