/*
 * Gives each site-configuration and site-login log message a static string property of the nested
 * Logger class. Each property returns its own identifier through nameof, so the logged text is
 * exactly the name, numeric prefix and trailing digits included.
 */
namespace ManagementToolbox.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Numbered log-message table. Its texts are not part of the sources, so each message is
        /// its own name.
        /// </summary>
        internal static class Logger
        {
            /// <summary>
            /// Renaming any of these properties also changes the text written to the log, since
            /// nameof yields the identifier.
            /// </summary>
            internal static string _000524_Could_Not_Save_Site_Configuration_To_0_1_2 => nameof(_000524_Could_Not_Save_Site_Configuration_To_0_1_2);
            internal static string _000559_Load_Variables_For_Site_Configuration_0_ => nameof(_000559_Load_Variables_For_Site_Configuration_0_);
            /// <summary>
            /// Prefix 000562 is shared with the next entry, as 000564 is by the two after it, so
            /// only the full name tells these messages apart.
            /// </summary>
            internal static string _000562_Error_Could_Not_Login_To_Site_0 => nameof(_000562_Error_Could_Not_Login_To_Site_0);
            internal static string _000562_Info_Successfully_Loaded_Site_Configuration_VariablesFor_Site_0 => nameof(_000562_Info_Successfully_Loaded_Site_Configuration_VariablesFor_Site_0);
            internal static string _000564_Error_Failed_to_Login_To_Site_0 => nameof(_000564_Error_Failed_to_Login_To_Site_0);
            internal static string _000564_Site_Does_Not_Exist_0_ => nameof(_000564_Site_Does_Not_Exist_0_);
            internal static string _000565_Failed_To_Load_Configuration_For_Site_1__2 => nameof(_000565_Failed_To_Load_Configuration_For_Site_1__2);
            internal static string _000566_Saving_Site_Configuration_For_0_ => nameof(_000566_Saving_Site_Configuration_For_0_);
            internal static string _000570_Successfully_Saved_Site_Configuration_To_0_ => nameof(_000570_Successfully_Saved_Site_Configuration_To_0_);
        }
    }
}
