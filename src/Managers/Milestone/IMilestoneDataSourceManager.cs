/*
 * Declares create, read, update and delete calls for data source resources on a site, and each
 * change returns a string. GetDataSources returns sites keyed by Guid, and only AddDataSource also
 * takes a ConnectionRequest.
 */
using ManagementToolbox.Models.Site;
using System;
using System.Collections.Generic;
using TaltaVo.API.Client;
using ManagementToolbox.Managers;

namespace ManagementToolbox.Managers.Milestone
{
    public interface IMilestoneDataSourceManager : IBaseManager
    {
        Dictionary<Guid, ManagedSiteModel> GetDataSources(Guid siteId);
        MilestoneDataSourceResource GetChildDataSource(MilestoneDataSourceResource dataSource);
        string AddDataSource(Guid siteId, MilestoneDataSourceResource dataSource, ConnectionRequest connectionRequest);
        string UpdateDataSource(Guid siteId, MilestoneDataSourceResource dataSource);
        string DeleteDataSource(Guid siteId, MilestoneDataSourceResource dataSource);
    }
}
