namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Texts shown for failures the user cannot act on.
    /// </summary>
    public static class Exceptions
    {
        public const string InternalSystemError = "Internal system error";
    }
}
