/*
 * Supplies fixed driver settings from memory, including a single Vape event with threshold 35.
 * Initialize and Reset do nothing, so the values stay as constructed.
 */
using System.Collections.Generic;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Models.Drivers.Halo;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>The Halo driver file's settings (the program's start reads them from disk).</summary>
    public sealed class TestDriverConfiguration : IDriverConfiguration
    {
        /// <summary>
        /// Created once per instance. HardwareSite registers this type as a singleton, so every
        /// consumer there shares it.
        /// </summary>
        public HaloDriver HaloDriverConfig { get; } = new HaloDriver
        {
            DefaultUsername = "admin", DefaultPassword = "halo", ApiPath = "/api/v1/boring", ConfigApiPath = "/api/v1/", MacVendorInfo = "Halo",
            HttpAuth = "digest", VmsSetEnabled = true, VmsSetValue = "set", VmsResetEnabled = true, VmsResetValue = "reset", VmsPort = 1234,
            VmsProtocol = "tcp", ConnectionUriTypeId = "95858", ConnectionUriValue = "halo", StreamId = "95968",
            Events = new List<Event> { new Event { Id = "Vape", Source = "pm", Threshold = 35, Enabled = true } }
        };

        public void Initialize() { }

        public void Reset() { }
    }
}
