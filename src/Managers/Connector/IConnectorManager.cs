/*
 * Contract for per-site event connector work: listing event hardware items and reading the event
 * service state. It also registers or updates an event listener from a HardwareAddModel.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Models.Integration;
using System;
using System.Collections.Generic;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Connector
{
    public interface IConnectorManager : IBaseManager
    {
        List<EventHardwareItem> GetAll(Guid siteId);
        EventStateResponse GetEventServiceState(Guid siteId);
        void RegisterEventListener(HardwareAddModel model);
        void UpdatedRegisteredEvent(HardwareAddModel model);
    }
}
