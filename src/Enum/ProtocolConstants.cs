namespace ManagementToolbox.Enum
{
    /// <summary>
    /// Results of the online licence check.
    /// </summary>
    public static class ProtocolConstants
    {
        public const string LICENSE_AUTH_SUCCESS = "LICENSE_AUTH_SUCCESS";
        public const string LICENSE_AUTH_FAIL = "LICENSE_AUTH_FAIL";
        /// <summary>
        /// The licence was made for another machine.
        /// </summary>
        public const string LICENSE_AUTH_OFFLINE_FAIL = "LICENSE_AUTH_OFFLINE_FAIL";
        public const string ERROR_FAILED_TO_CONNECT_SERVER = "ERROR_FAILED_TO_CONNECT_SERVER";
    }
}
