/*
 * Holds process-wide service settings in static properties and checks whether a service URL
 * answers. LoadConfiguration fills the properties once from the app settings and uses built-in
 * defaults for any missing key, so it must run before code reads them. IsServiceOnline does not
 * depend on the loaded settings and only probes the URL it is given.
 */
using log4net;
using System;
using System.Configuration;
using System.Net;

namespace ManagementToolbox.Providers.Utils
{
    public class ConfigurationProvider
    {
        protected static readonly ILog Logger = LogManager.GetLogger("ConfigurationProvider");

        /// <summary>
        /// Set only after a successful load; if reading the settings throws, it stays false so the
        /// next call tries again.
        /// </summary>
        private static bool _isLoaded = false;

        private static string _serviceBindingName;
        private static string _servicePath;
        private static string _licenseServiceUrl;
        private static string _client;
        private static string _company;
        private static string _haloApiPath;
        private static string _haloConfigApiPath;
        private static string _haloMacVendorInfo;

        /// <summary>
        /// Public setters let callers assign values, but the first successful LoadConfiguration
        /// call overwrites them all.
        /// </summary>
        public static string ServiceBindingName { get => _serviceBindingName; set => _serviceBindingName = value; }
        public static string ServicePath { get => _servicePath; set => _servicePath = value; }
        public static string LicenseServiceUrl { get => _licenseServiceUrl; set => _licenseServiceUrl = value; }
        public static string Client { get => _client; set => _client = value; }
        public static string Company { get => _company; set => _company = value; }
        public static string HaloApiPath { get => _haloApiPath; set => _haloApiPath = value; }
        public static string HaloConfigApiPath { get => _haloConfigApiPath; set => _haloConfigApiPath = value; }
        public static string HaloMacVendorInfo { get => _haloMacVendorInfo; set => _haloMacVendorInfo = value; }

        public static bool IsServiceOnline(string serviceUrl)
        {
            // Starts true, so a URL whose request is not HTTP casts to null and is reported online
            // without any probe.
            bool result = true;
            try
            {
                var request = WebRequest.Create(serviceUrl) as HttpWebRequest;
                if (request != null)
                {
                    // Value is in milliseconds.
                    request.Timeout = 30000; //30secs timeout
                    var response = request.GetResponse() as HttpWebResponse;
                    using (response)
                    {
                        // HttpWebRequest throws WebException for error statuses, so this check
                        // catches other replies that are not 200, such as 204.
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            Logger.ErrorFormat("Service is down: {0}", serviceUrl);
                            result = false;
                        }
                    }
                }
            }
            catch (WebException)
            {
                Logger.ErrorFormat("Service is down: {0}", serviceUrl);
                result = false;
            }
            catch (Exception)
            {
                // Any other failure, such as a malformed URL, also counts as offline.
                Logger.ErrorFormat("Service is down: {0}", serviceUrl);
                result = false;
            }

            return result;
        }

        public static void LoadConfiguration()
        {
            if (_isLoaded)
                return;

            try
            {
                var settings = ConfigurationManager.AppSettings;

                ServiceBindingName = settings["soapServiceBindingName"] ?? "CloudLicensingSoap";
                ServicePath = settings["CloudLicenseServicePath"] ?? "/Provider.asmx";
                LicenseServiceUrl = settings["LicenseServiceUrlAddress"] ?? "https://web.licensecolo.com";
                HaloApiPath = settings["HaloApiPath"] ?? "/api/v1/boring";
                HaloConfigApiPath = settings["HaloConfigApiPath"] ?? "/api/v1/";
                HaloMacVendorInfo = settings["HaloMacVendorInfo"] ?? "https://api.macvendors.com";
                // Company and Client are fixed and never read from the settings.
                Company = "clmgmt";
                Client = "desktop";

                _isLoaded = true;
            }
            catch (ConfigurationErrorsException e)
            {
                // Logged only at debug level; properties assigned before the failure keep their
                // new values.
                Logger.Debug(e);
            }
        }
    }
}
