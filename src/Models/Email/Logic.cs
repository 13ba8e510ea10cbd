namespace ManagementToolbox.Models.Email
{
    /// <summary>
    /// Fixed e-mail addresses.
    /// </summary>
    public static class Logic
    {
        /// <summary>
        /// Channel sales mailbox that licence contact requests go to.
        /// </summary>
        public const string ChannelSalesEmail = "sales@sales-contact.example";
    }
}
