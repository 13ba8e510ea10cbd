// Stand-in for the maker's library TaltaVo: new devices and events of registered hardware.
using System;
using System.Collections.Generic;

namespace TaltaVo.API.Client
{
    /// <summary>New related devices and event names of registered hardware.</summary>
    public class UpdateEventListenerRequest
    {
        public Guid HardwareId { get; set; }
        public Guid[] RelatedDeviceIds { get; set; }
        public List<string> EventNames { get; set; }
        public string CreatedBy { get; set; }
    }
}
