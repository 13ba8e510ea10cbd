namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Extensions on address strings.
    /// </summary>
    public static class UriExtensions
    {
        /// <summary>
        /// The host of an address such as "http://10.0.0.5:80/", as CommonHelper.GetIpAddressFromUri:
        /// "10.0.0.5".
        /// </summary>
        public static string GetIpAddressFromUri(this string uri)
        {
            return CommonHelper.GetIpAddressFromUri(uri);
        }
    }
}
