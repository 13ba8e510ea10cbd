/*
 * Rewrites the network address of recorder hardware to new IP addresses and keeps the local device
 * data and the cache in step. For each row, the recorder manager supplies the hardware
 * configuration item and the site data supplies the device matched by server id and hardware id.
 * The new address combines the device's HTTPS flag with the row's IP. Each row runs in its own
 * try, so a failure is logged and the remaining rows still go ahead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Models;
using ManagementToolbox.Providers.Data;
using VideoOS.Platform.ConfigurationItems;
using TaltaVo.Models;

namespace ManagementToolbox.Managers.Hardwares
{
    public class HardwareSettings : IHardwareSettings
    {
        #region Private Variables

        private readonly IRecorderManager _recorderManager;
        private BackgroundWorker bw;
        private readonly IMilestoneDataProvider _data;
        private readonly ICacheManager _cacheManager;

        #endregion Private Variables

        #region Settings

        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger("HardwareSettings");
        private readonly string applicationName = "SampleVendorHaloNX";

        #endregion Settings

        #region Constructor

        public HardwareSettings(IMilestoneDataProvider data, ICacheManager cache, IRecorderManager recorder)
        {
            _data = data;
            _recorderManager = recorder;
            _cacheManager = cache;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Rows are handled one at a time, in list order, on the calling thread.
        /// </summary>
        public void UpdateIPAddresses(Guid siteId, List<IpAddressRowModel> models)
        {
            UpdateIPs(siteId, models);
        }

        public void Reset()
        {
        }
        #endregion Public Methods

        #region Helper Methods

        private void UpdateIPs(Guid siteId, List<IpAddressRowModel> models)
        {
            for (var i = 0; i < models.Count; i++)
            {
                var model = models.ElementAt(i);
                UpdateIP(siteId, model);
            }
        }

        private void UpdateIP(Guid siteId, IpAddressRowModel model)
        {
            try
            {
                var hw = _recorderManager.GetHardware(siteId, model.ServerId, model.Id);

                // A row whose hardware lookup has no value is skipped without logging.
                if (hw.Value != null)
                {
                    var device = _data.Sites[siteId].Devices.FirstOrDefault(x =>
                        x.ServerId.Equals(model.ServerId) && x.HardwareId.Equals(model.Id));

                    var setting = hw.Value;
                    setting.Address = $@"{(device.HttpsEnabled ? "https://" : "http://")}{model.UpdatedIpAddress}";
                    device.Uri = setting.Address;
                    // Save persists the configuration change, and the cache is updated only if
                    // Save does not throw.
                    setting.Save();
                    _cacheManager.UpdateHardwareCache(device, false);
                }
            }
            catch (Exception exception)
            {
                // The error is logged at Fatal level, but the loop in UpdateIPs carries on with
                // the next row.
                Logger.Fatal(exception);
            }
        }

        #endregion // Helper Methods
    }
}
