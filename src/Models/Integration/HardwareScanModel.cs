namespace ManagementToolbox.Models.Integration
{
    /// <summary>
    /// This class is used to represent the hardware scan result
    /// </summary>
    public class HardwareScanModel
    {
        /// <summary>
        /// One instance stands for one scanned address; every field can be null, and IsReachable is
        /// false by default.
        /// </summary>
        public string IpAddress { get; set; }
        public string MacAddress { get; set; }
        public string Name { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsReachable { get; set; }
    }
}
