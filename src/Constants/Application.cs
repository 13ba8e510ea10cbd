namespace ManagementToolbox.Constants
{
    /// <summary>
    /// Names of the application's log4net loggers.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// The application's main logger.
        /// </summary>
        public const string Logger = "BoringLogger";
        /// <summary>
        /// Logger of the client-side settings (user settings, login form).
        /// </summary>
        public const string LOGGER_CLIENT = "BoringClient";
    }
}
