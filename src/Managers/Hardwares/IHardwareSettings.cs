/*
 * Extends the update contract with a single call that applies a list of IP address rows to one
 * site.
 */
using TaltaVo.Models;
using ManagementToolbox.Managers;
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;

namespace ManagementToolbox.Managers.Hardwares
{
    public interface IHardwareSettings : IUpdateManager
    {
        void UpdateIPAddresses(Guid siteId, List<IpAddressRowModel> models);
    }
}
