// Stand-in for the maker's library TaltaVo: hardware registered with the event service.
using System;
using System.Collections.Generic;

namespace TaltaVo.API.Client
{
    /// <summary>Hardware whose events the event service listens to.</summary>
    public class EventHardwareItem
    {
        public Guid HardwareId { get; set; }
        public string Vendor { get; set; }
        public string Model { get; set; }
        public string MacAddress { get; set; }
        public string IpAddress { get; set; }
        public Guid[] RelatedDeviceIds { get; set; }
        public List<string> EventNames { get; set; }
        public string CreatedBy { get; set; }
    }
}
