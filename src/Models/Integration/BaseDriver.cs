/*
 * Shared settings every driver subclass inherits, such as credentials and API paths, plus a link
 * to the matching hardware driver record.
 */
namespace ManagementToolbox.Models.Integration
{
    /// <summary>
    /// Base driver for any vms maintenence integration
    /// </summary>
    public class BaseDriver
    {
        public string AuthType { get; set; }
        public string DefaultUsername { get; set; }
        public string DefaultPassword { get; set; }
        public string ApiPath { get; set; }
        public string ConfigApiPath { get; set; }
        public string MacVendorInfo { get; set; }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public VmsHardwareDriver VmsHardwareDriver { get; set; }
    }
}
