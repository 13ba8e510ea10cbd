/*
 * Holds the licence code's named strings as static fields of a nested class. Each field's text is
 * its own identifier, produced by nameof, so renaming a field also changes the text it returns. No
 * field has any other source.
 */
namespace ManagementToolbox.Providers.Security
{
    /// <summary>
    /// Accessor of the licence code's hidden strings. The strings themselves are not part of this source: each member
    /// hands back its own name (its key) as its text.
    /// </summary>
    internal static class _Util
    {
        #region Hidden strings

        /// <summary>
        /// The hidden strings, each returning its own key.
        /// </summary>
        internal static class CryptString
        {
            /// <summary>
            /// These are static readonly fields rather than constants, so they are set when the
            /// class is first used. They cannot serve where C# requires a constant, such as a
            /// switch case label, an attribute argument or a default parameter value.
            /// </summary>
            public static readonly string ActivationFailed = nameof(ActivationFailed);
            public static readonly string ActivationSucceeded = nameof(ActivationSucceeded);
            public static readonly string BusDateFormat = nameof(BusDateFormat);
            public static readonly string CorporateEditionName = nameof(CorporateEditionName);
            public static readonly string EnterpriseEditionName = nameof(EnterpriseEditionName);
            public static readonly string ExpressEditionName = nameof(ExpressEditionName);
            public static readonly string RegistryStorageSuffix = nameof(RegistryStorageSuffix);
            public static readonly string RegistrySubKeyPath = nameof(RegistrySubKeyPath);
            public static readonly string SerialValidationData = nameof(SerialValidationData);
            public static readonly string ServiceAccountSetupRequired = nameof(ServiceAccountSetupRequired);
            public static readonly string ServiceRegistryStorageSuffix = nameof(ServiceRegistryStorageSuffix);
            public static readonly string TrialEditionName = nameof(TrialEditionName);
            public static readonly string TrialProfileName = nameof(TrialProfileName);
            public static readonly string TrialUserDataFormat = nameof(TrialUserDataFormat);
            /// <summary>
            /// Member names within a class are unique, and each value is its own name. So no two of
            /// these fields, including these field-name entries, can ever hold the same text.
            /// </summary>
            public static readonly string UserDataBusEndDayField = nameof(UserDataBusEndDayField);
            public static readonly string UserDataBusStartDayField = nameof(UserDataBusStartDayField);
            public static readonly string UserDataChannelCountField = nameof(UserDataChannelCountField);
            public static readonly string UserDataDefaultValue = nameof(UserDataDefaultValue);
            public static readonly string UserDataEmailField = nameof(UserDataEmailField);
            public static readonly string UserDataNameField = nameof(UserDataNameField);
        }

        #endregion
    }
}
