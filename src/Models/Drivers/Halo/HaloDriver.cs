/*
 * Plain settings holder for one driver type, adding its own properties to those inherited from
 * BaseDriver; it has no logic of its own.
 */
using ManagementToolbox.Models;
using ManagementToolbox.Models.Integration;
using System.Collections.Generic;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class HaloDriver : BaseDriver
    {
        public string HttpAuth { get; set; }
        public bool VmsSetEnabled { get; set; }
        public string VmsSetValue { get; set; }
        public bool VmsResetEnabled { get; set; }
        public string VmsResetValue { get; set; }
        public int VmsPort { get; set; }
        public string VmsProtocol { get; set; }
        public string StreamId { get; set; }
        public string ConnectionUriTypeId { get; set; }
        public string ConnectionUriValue { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<Event> Events { get; set; }
    }
}
