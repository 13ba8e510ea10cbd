/*
 * Plain record for one hardware driver, referenced by BaseDriver; it holds identity and naming
 * fields and no logic.
 */
using System;

namespace ManagementToolbox.Models.Integration
{
    public class VmsHardwareDriver
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public int DriverNumber { get; set; }
        public string Path { get; set; }
    }
}
