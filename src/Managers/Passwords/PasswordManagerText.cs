namespace ManagementToolbox.Managers.Passwords
{
    /// <summary>
    /// Texts of the password manager's progress and results.
    /// </summary>
    public static class PasswordManagerText
    {
        public const string ChangingHardwarePasswords = "Changing hardware passwords";
        public const string GettingHardwarePasswords = "Getting hardware passwords";
        /// <summary>
        /// Put between the task text and "done/total".
        /// </summary>
        public const string Processing = " - processing ";
        /// <summary>
        /// {0} is the server's error text.
        /// </summary>
        public const string ErrorUpdatingHardwarePassword = "Error updating the hardware password: {0}";
        /// <summary>
        /// Placeholder password meaning "use the device's MAC address".
        /// </summary>
        public const string DefaultHardwarePassword = "<MAC address>";
    }
}
