namespace ManagementToolbox.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Numbered user-message table. Its texts are not part of the sources, so each message is
        /// its own name.
        /// </summary>
        internal static class ManagementToolbox
        {
            internal static string _000003_Failed_To_Login_To_Site_0 => nameof(_000003_Failed_To_Login_To_Site_0);
            internal static string _000014_Failed_To_Save_Site_Configuration_To_0_ => nameof(_000014_Failed_To_Save_Site_Configuration_To_0_);
        }
    }
}
