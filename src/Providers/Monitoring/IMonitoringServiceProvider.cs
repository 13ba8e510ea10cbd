/*
 * Declares reading a data source's current state, paired with a MonitoringState, with an optional
 * last check date.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Enum;
using ManagementToolbox.Managers;
using System;
using System.Collections.Generic;

namespace ManagementToolbox.Providers.Monitoring
{
    public interface IMonitoringServiceProvider : IBaseManager
    {
        KeyValuePair<MonitoringState, CurrentState> GetCurrentState(MilestoneDataSourceResource dataSource, DateTime? lastCheckDate);
    }
}
