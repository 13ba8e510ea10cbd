/*
 * Declares the site data feed. Sites are keyed by Guid and added with a login model and service
 * client. Calls for each site cover device groups, brands, hardware models, server info, camera
 * groups, configuration items by path and hardware settings by id. Several loaders return nothing,
 * so their results are not returned through these calls.
 */
using System;
using System.Collections.Generic;
using TaltaVo.Models;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.ConfigurationAPI;
using ManagementToolbox.TaltaVoService;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Login;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers;

namespace ManagementToolbox.Providers.Data
{
    public interface IMilestoneDataProvider : IDataFeedProvider
    {
        Dictionary<Guid, SiteModel> Sites { get; }

        void AddSite(Guid siteId, UserLoginModel login, ManagementServiceClient service);

        List<DeviceGroupModel> DeviceGroupParentModels(Guid siteId);

        List<BrandModel> Brands(Guid siteId);

        /// <summary>
        /// This overload takes no site id, unlike the Brands call just above.
        /// </summary>
        List<BrandModel> Brands();

        void GetHardwareModels(Guid siteId, FilterRequest filterRequest);

        void GetLatestServerInfo(Guid siteId);

        void GetDeviceGroups(Guid siteId, FilterRequest filter);

        DeviceGroupModel GetDeviceGroup(Guid siteId, string groupId);
        ServerModel ProcessServerCameraStorage(ServerModel serverModel);
        ConfigurationItem GetItem(Guid siteId, string path);
        List<CameraGroup> GetCameraGroupModels(Guid siteId);

        void LoadHardwareSettings(Guid siteId, List<string> hardwareIds);
    }
}
