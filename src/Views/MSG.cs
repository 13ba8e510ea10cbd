namespace ManagementToolbox.Views
{
    /// <summary>
    /// Texts of the password form.
    /// </summary>
    public static class MSG
    {
        #region Buttons

        /// <summary>
        /// Action button while all hardware is listed: shows the pending changes for review.
        /// </summary>
        public const string BTN_SEARCH_PASSWORD = "Review Changes";
        /// <summary>
        /// Action button while the pending changes are listed: applies them.
        /// </summary>
        public const string BTN_CLOSE_SEARCH = "Apply Changes";

        #endregion

        #region Messages

        public const string GENERAL_NOTIFICATION_HEADER = "Password Manager";
        public const string SELECT_ONE_HARDWARE_ERROR = "Select at least one piece of hardware.";
        public const string ERROR_MESSAGE_TITLE = "Error";
        public const string ERROR_MESSAGE_BODY = "The hardware passwords could not be updated. See the log for details.";
        public const string LOADING_UPDATING_DEVICE_PASSWORD = "Updating hardware passwords";
        public const string LOADING_GET_PLEASE_WAIT = "Please wait...";

        #endregion

        #region Password strength

        public const string VERY_WEAK_PASSWORD = "Very weak";
        public const string WEAK_PASSWORD = "Weak";
        public const string MEDIUM_PASSWORD = "Medium";
        public const string STRONG_PASSWORD = "Strong";
        public const string VERY_STRONG_PASSWORD = "Very strong";

        #endregion
    }
}
