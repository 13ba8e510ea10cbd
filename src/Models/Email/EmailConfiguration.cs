using MailKit.Security;

namespace ManagementToolbox.Models.Email
{
    /// <summary>
    /// E-mail notification settings: recipients and, for a custom server, the SMTP connection.
    /// The password is kept encrypted.
    /// </summary>
    public class EmailConfiguration
    {
        public bool EmailNotificationsEnabled { get; set; }
        public string AddressFrom { get; set; }
        /// <summary>
        /// Addresses separated by ";" or ",".
        /// </summary>
        public string AddressTo { get; set; }
        public string AddressCc { get; set; }
        public string AddressBcc { get; set; }

        public bool CustomSmtpServer { get; set; }
        public string ServerAddress { get; set; }
        public int Port { get; set; }
        public SecureSocketOptions ConnectionType { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public EmailConfiguration Clone()
        {
            return (EmailConfiguration)MemberwiseClone();
        }
    }
}
