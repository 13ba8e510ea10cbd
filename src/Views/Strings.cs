namespace ManagementToolbox.Views
{
    /// <summary>
    /// Texts and result codes of the licence form.
    /// </summary>
    public static class Strings
    {
        #region Activation results

        /// <summary>
        /// The licence provider's result for a successful activation.
        /// </summary>
        public const string STR_KEY_VALIDATION_RESULT_SUCCESS = "ActivationSucceeded";
        public const string STR_ACTIVATION_RESULT_NEEDS_PAYMENT = "ActivationNeedsPayment";
        public const string STR_ACTIVATION_RESULT_USED = "ActivationAlreadyUsed";

        #endregion

        #region Messages

        public const string STR_KEY_VALIDATION_TITLE = "License Validation";
        public const string STR_KEY_VALIDATION_RESULT_UNKNOWN = "The license could not be activated. Check the key, name and e-mail address and try again.";
        public const string STR_REG_ERR_NEEDS_PAYMENT = "This license has not been paid for yet.";
        public const string STR_REG_ERR_ALREADY_ACTIVATED = "This license key has already been activated.";
        public const string STR_END_TITLE_BACK = "Welcome back";
        public const string STR_END_TEXT_3_BACK = "Activate License";

        #endregion

        /// <summary>
        /// Where licenses are bought.
        /// </summary>
        public const string STR_SHOP_URI = "https://shop.example/";
    }
}
