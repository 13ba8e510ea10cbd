/*
 * Adds Halo-type hardware to a video management site, using a HardwareAddModel that is shared
 * across the steps and carries status. TryLogin reads the device over digest-authenticated HTTP
 * GETs and fills the model's Halo data, name and MAC address. Save then PUTs the edited Halo
 * settings back to the device. After that it either registers the hardware on the recording server
 * (no Id yet) or refreshes the connector registration (Id already set). Last, it adds the
 * hardware's cameras to the chosen device groups. Most failures are caught, logged and reported
 * through model.SaveStatus and SaveStatusMessage rather than thrown, so callers must read those
 * fields after each call.
 */
using System;
using System.Linq;
using TaltaVo.Models;
using TaltaVo.Models.Enums;
using log4net;
using ManagementToolbox.Enum;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Connector;
using ManagementToolbox.Managers.Device;
using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Drivers.Halo;
using ManagementToolbox.Models.Drivers.Halo.Config;
using ManagementToolbox.Models.Integration;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using Newtonsoft.Json;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using Set = ManagementToolbox.Models.Drivers.Halo.Set;

namespace ManagementToolbox.Managers.Hardwares
{
    /// <summary>
    /// Apart from the injected services and the logger, the class keeps no state between calls;
    /// everything a call needs or produces lives on the HardwareAddModel passed in.
    /// </summary>
    public class HardwareAddManager : IHardwareAddManager, IBaseManager
    {
        private readonly IDigestAuthHeaderProvider digestAuthHeaderProvider;
        private readonly IMilestoneDataProvider milestoneDataProvider;
        private readonly IAddressScanProvider addressProvider;

        private readonly IDriverConfiguration driverConfiguration;
        private readonly IRecorderManager recorderManager;
        private readonly ILoginManager loginManager;
        private readonly IDeviceManager deviceManager;
        private readonly IDeviceGroupingManager deviceGroupingManager;
        private readonly IConnectorManager connectorManager;
        protected readonly  ILog Logger = LogManager.GetLogger("ManagementToolbox");

        public HardwareAddManager(IDigestAuthHeaderProvider digest,
                                  IMilestoneDataProvider data,
                                  IAddressScanProvider address,
                                  IDriverConfiguration settings,
                                  IRecorderManager recorder,
                                  ILoginManager login,
                                  IConfigApiClientProvider config, 
                                  IDeviceManager deviceSettings, 
                                  IDeviceGroupingManager grouping,
                                  IConnectorManager connector)
        {
            digestAuthHeaderProvider = digest;
            milestoneDataProvider = data;
            addressProvider = address;
            driverConfiguration = settings;
            recorderManager = recorder;
            loginManager = login;
            deviceManager = deviceSettings;
            deviceGroupingManager = grouping;
            connectorManager = connector;
        }
        public void Reset()
        {
        }


        /// <summary>
        /// A null model returns at once. Only the Halo kind is handled; any other kind leaves the
        /// model untouched. Errors are logged and not rethrown, so a failed probe is visible only
        /// through model.Connected staying unset.
        /// </summary>
        public void TryLogin(HardwareAddModel model)
        {
            if( model == null )
            {
                return;
            }
            try
            {
                switch (model.AlviMex)
                {
                    case AlviMexEnum.Halo:
                        GetHaloConfig(model);
                        break;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
        }

        public void Save(HardwareAddModel model)
        {
            Logger.Info($"Save Hardware {model.Name} => {model.IpAddress}");

            // The device configuration is pushed before any registration; if SaveHaloSettings
            // marks an error, nothing is registered and the model keeps that error status.
            if( model.AlviMex == AlviMexEnum.Halo)
            {
                Logger.Info($"Save Hardware Driver {model.Name} => {model.IpAddress}");
                SaveHaloSettings(model);
                if(model.SaveStatus == NotificationType.MessageError )
                {
                    Logger.Info($"Fail Hardware Driver {model.Name} => {model.IpAddress} : {model.SaveStatusMessage}");
                    return;
                }

                Logger.Info($"Success Hardware Driver {model.Name} => {model.IpAddress}");
            }

            Logger.Info($"Register Hardware {model.Name} => {model.IpAddress}");
            // Guid.Empty marks hardware that has never been registered; RegisterHardware fills
            // model.Id, so a second Save of the same model takes the update branch instead.
            if(model.Id == Guid.Empty) { RegisterHardware(model);}
            else
            {
                connectorManager.UpdatedRegisteredEvent(model);
            }
           
           
            // On a new registration, model.Hardware is set only after the recording server
            // accepted the hardware, so group membership is skipped when registration failed
            // early.
            if (model.Hardware != null)
            {
                if(model.DeviceGroups.Any())
                {
                    SetHaloMemberDevgroup(model);
                }               
            }
            Logger.Info($"Success Register Hardware {model.Name} => {model.IpAddress}");
        }

        /// <summary>
        /// Looks up the recording server, resolves the driver path, adds the hardware and waits for
        /// the server task to finish. It then wraps the result as a Hardware item, renames and
        /// enables or disables its child devices, applies Halo device settings, and reloads the SDK
        /// configuration. Each early failure sets MessageError with a reason and returns.
        /// </summary>
        private void RegisterHardware(HardwareAddModel model)
        {
            try
            {

                var recording = recorderManager.GetRecordingServer(model.SiteId, model.RecordingServerId);
                if (recording == null)
                {
                    model.SaveStatus = NotificationType.MessageError;
                    model.SaveStatusMessage = $"Cannot found recording server by name : {model.RecordingServerName}";
                    Logger.Info($"Fail Register Hardware {model.Name} => {model.IpAddress} : {model.SaveStatusMessage}");

                    return;
                }
                    
                // The driver is matched by number among the recording server's installed drivers;
                // the null-conditional yields null when none matches, which the check below turns
                // into an error.
                var driverPath = recording.HardwareDriverFolder.HardwareDrivers.FirstOrDefault(a => a.Number.Equals(model.VmsHardwareDriver.DriverNumber))?.Path;
                if(string.IsNullOrEmpty(driverPath))
                {
                    model.SaveStatus = NotificationType.MessageError;
                    model.SaveStatusMessage = $"Cannot found driver number of {model.VmsHardwareDriver.Name} in : {model.VmsHardwareDriver.DriverNumber}";
                    Logger.Info($"Fail Register Hardware {model.Name} => {model.IpAddress} : {model.SaveStatusMessage}");

                    return;
                }
                var serverTask = recording.AddHardware(model.IpAddress, driverPath, model.Username, model.Password);
                // Polls the server task once a second until it reaches Success or Error, blocking
                // the calling thread for the whole wait.
                while (serverTask.State != StateEnum.Success && serverTask.State != StateEnum.Error)
                {
                    System.Threading.Thread.Sleep(1000);
                    serverTask.UpdateState();
                }

                if (serverTask.State != StateEnum.Success)
                {
                    model.SaveStatus = NotificationType.MessageError;
                    model.SaveStatusMessage = $"Result Code is error : {serverTask.ErrorText}";

                    Logger.Info($"Fail Register Hardware {model.Name} => {model.IpAddress} : {model.SaveStatusMessage}");

                    return;
                }
                //Success
                var path = serverTask.Path;
                var session = loginManager.GetLoginSession(model.SiteId);
                var hardware = new Hardware(session.MasterSite.ServerId, path) { Name = model.Name, Enabled = true };
                hardware.Save();
                // The hardware Id string becomes the model's Guid, which later Save calls use to
                // tell an update from a new add.
                model.Id = Guid.Parse(hardware.Id);
                model.Hardware = hardware;
                Logger.Info($"Success Register Hardware {hardware.Name} => {model.IpAddress} : {hardware.Id}");
                Logger.Info($"Update Name Hardware Component {model.Name} => {model.IpAddress} : {hardware.Id}");
                // Every camera gets the model's name, but only the first is enabled: with three
                // cameras, cameraCount is 0 for the first (enabled) and 1 and 2 for the others
                // (disabled).
                int cameraCount = 0;
                hardware.CameraFolder.Cameras.ForEach(a =>
                {
                    a.Name = model.Name;
                    a.Enabled = cameraCount == 0;
                    a.Save();
                    cameraCount++;
                });
                // Microphones, outputs, input events and speakers are all renamed to the model's
                // name and disabled.
                hardware.MicrophoneFolder.Microphones.ForEach(a =>
                {
                    a.Name = model.Name;
                    a.Enabled = false;
                    a.Save();
                });
                hardware.OutputFolder.Outputs.ForEach(a =>
                {
                    a.Name = model.Name;
                    a.Enabled = false;
                    a.Save();
                });
                hardware.InputEventFolder.InputEvents.ForEach(a =>
                {
                    a.Name = model.Name;
                    a.Enabled = false;
                    a.Save();
                });
                hardware.SpeakerFolder.Speakers.ForEach(a =>
                {
                    a.Name = model.Name;
                    a.Enabled = false;
                    a.Save();
                });
                Logger.Info($"Success Update Name Hardware Component {model.Name} => {model.IpAddress}");


                if (model.AlviMex == AlviMexEnum.Halo)
                {
                    // An error from the device settings is kept in SaveStatusMessage, but
                    // SaveStatus is still set to MessageSuccess below, so a caller can see success
                    // together with a message.
                    var resultEntryModel = deviceManager.SaveHaloSettings(hardware, model);
                    if (resultEntryModel.Status == NotificationType.MessageError)
                    {
                        model.SaveStatusMessage = resultEntryModel.ErrorText;
                    }

                    connectorManager.RegisterEventListener(model);
                }
                model.SaveStatus = NotificationType.MessageSuccess;
                Logger.Info($"Complete Register Hardware {model.Name} => {model.IpAddress}");

                // Reloading the site's configuration makes the SDK's cached configuration pick up
                // the hardware just added.
                VideoOS.Platform.SDK.Environment.ReloadConfiguration(milestoneDataProvider.Sites[model.SiteId].SiteItem.FQID);

            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                model.SaveStatus = NotificationType.MessageError;
                model.SaveStatusMessage = $"Result Code is error : {e.Message}";
            }
        }

        /// <summary>
        /// Builds a digest header for a PUT to the configured API path and overlays driver settings
        /// onto model.HaloModel. It serialises the model, sends it and replaces HaloModel with the
        /// device's reply. It relies on HaloModel, with its Api, Vms and Eventgen parts, already
        /// being filled, as GetHaloConfig does.
        /// </summary>
        private void SaveHaloSettings(HardwareAddModel model)
        {
            try
            {
                var header = digestAuthHeaderProvider.GetDigestHeaderModel(model.IpAddress,
                                                                           model.Username,
                                                                           model.Password,
                                                                           driverConfiguration.HaloDriverConfig.ApiPath,
                                                                           "PUT");

                model.HaloModel.Api.HttpAuth = driverConfiguration.HaloDriverConfig.HttpAuth;
                model.HaloModel.Devicename = model.Name;
                // The set and reset strings are built from the configured values with a fixed
                // file-name suffix appended.
                model.HaloModel.Vms.Set = new Set {Send = driverConfiguration.HaloDriverConfig.VmsSetEnabled, String = $"{driverConfiguration.HaloDriverConfig.VmsSetValue}/PriteTia.png"};
                model.HaloModel.Vms.Reset = new Set {Send = driverConfiguration.HaloDriverConfig.VmsResetEnabled, String = $"{driverConfiguration.HaloDriverConfig.VmsResetValue}/PriteTia.png"};
                if (milestoneDataProvider.Sites[model.SiteId].ConnectorServiceState != null)
                {
                    // The connector address is expected as host:port; for example host:9000 gives
                    // Address host and Port 9000. A non-numeric port leaves Port at 0, and a value
                    // without exactly one colon leaves Address and Port unchanged.
                    var address = milestoneDataProvider.Sites[model.SiteId].ConnectorServiceState.Address.Split(':');
                    if (address.Length == 2)
                    {
                        var port = 0;
                        int.TryParse(address[1], out port);
                        model.HaloModel.Vms.Address = address[0];
                        model.HaloModel.Vms.Port = port;
                    }
                }
                else {
                    // The catch below turns this into MessageError with this text, and Save then
                    // stops before registering.
                    throw new Exception("Cannot detect VMS Connector Host from Port 80.");
                }

                model.HaloModel.Vms.Tcp = driverConfiguration.HaloDriverConfig.VmsProtocol;
                // An empty or missing event list is replaced by the configured default events.
                // Otherwise every existing event is switched on together with both its set and
                // reset actions.
                if (model.HaloModel.Eventgen.Events == null || model.HaloModel.Eventgen.Events.Length == 0)
                {
                    model.HaloModel.Eventgen.Events =
                        driverConfiguration.HaloDriverConfig.Events.ToArray();
                }
                else
                {
                    foreach (var evt in model.HaloModel.Eventgen.Events)
                    {
                        evt.Enabled = true;
                        evt.Vmsset = true;
                        evt.Vmsrst = true;
                    }
                }

                var configuration = JsonConvert.SerializeObject(model.HaloModel, CommonHelper.GetJsonSerializeSettings());
                var response = digestAuthHeaderProvider.ExecuteRequest(header, configuration);
                // The device's reply replaces the local model. A body that is not valid JSON
                // throws and ends up as MessageError.
                model.HaloModel = JsonConvert.DeserializeObject<HaloResponseModel>(response, CommonHelper.GetJsonSerializeSettings());
                model.SaveStatus = NotificationType.MessageSuccess;

            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                model.SaveStatus = NotificationType.MessageError;
                model.SaveStatusMessage = e.Message;
                Logger.Info($"Fail Hardware Driver {model.Name} => {model.IpAddress} : {model.SaveStatusMessage}");

            }

        }

        /// <summary>
        /// For each selected group, the group's SiteId is set and every camera of the new hardware
        /// is appended unless a member with the same Id is already there, so repeated calls add no
        /// duplicates. The group is then written through the grouping manager. Because one try
        /// covers the whole loop, an error in one group skips all later groups.
        /// </summary>
        private void SetHaloMemberDevgroup(HardwareAddModel model)
        {
            try
            {
                foreach(var grouping in model.DeviceGroups)
                {
                    grouping.SiteId = model.SiteId;
                    foreach(var camera in model.Hardware.CameraFolder.Cameras)
                    {
                        if (!grouping.Members.Any(a => a.Id.Equals(camera.Id)))
                        {
                            grouping.Members.Add(new DeviceMemberModel
                            {
                                Id = camera.Id,
                                Name = camera.Name
                            });
                        }
                    }

                    deviceGroupingManager.UpdateGroupMembers(grouping, null);
                }
            }
            catch(Exception e)
            {
                Logger.Error(e.Message);
            }
        }


        /// <summary>
        /// Makes two GETs in order: the logon/API path first, then the config path. If the first
        /// gives nothing, it logs and returns with the model unchanged. Otherwise it marks the
        /// model connected and selected, names it from the MAC address, and stores both replies.
        /// </summary>
        private void GetHaloConfig(HardwareAddModel model)
        {
            try
            {
                var logon = GetHaloLogon(model);
                if (logon == null)
                {
                    Logger.Info($"No response of halo logon respond at {model.IpAddress} / {driverConfiguration.HaloDriverConfig.ApiPath}");

                    return;
                }

                var config = GetHaloConfigModel(model);
                // GetHaloConfigModel returns an empty object when the request fails, so this check
                // only catches a reply that deserialises to null.
                if(config == null) {
                    throw new NullReferenceException($"Cannot found Halo Config");
                }
                var configResult = config;

                model.Connected = true;
                model.MacAddress = configResult.Mac;
                // The display name is derived from the MAC: a Mac of AABB gives "Halo AABB"; if
                // the config reply was empty, Mac is null and the name is just "Halo ".
                model.Name = "Halo " + model.MacAddress;
                model.Selected = true;
                // This logon reply is the object SaveHaloSettings later edits and PUTs back to the
                // device.
                model.HaloModel = logon;
                model.HaloConfigModel = configResult;

                Logger.Info($"Success Hardware Driver {model.Name} => {model.IpAddress} / {driverConfiguration.HaloDriverConfig.ApiPath}");


            }
            catch(Exception e)
            {
                Logger.Info($"Fail Hardware Driver Login {model.IpAddress} / {driverConfiguration.HaloDriverConfig.ApiPath}");
                Logger.Error(e.Message);

            }
        }

        /// <summary>
        /// Returns the device's API reply, or null when the request or deserialisation throws.
        /// </summary>
        private HaloResponseModel GetHaloLogon(HardwareAddModel model)
        {
            try
            {
                var header = digestAuthHeaderProvider.GetDigestHeaderModel(model.IpAddress, model.Username, model.Password, driverConfiguration.HaloDriverConfig.ApiPath, "GET");
                return JsonConvert.DeserializeObject<HaloResponseModel>(digestAuthHeaderProvider.ExecuteRequest(header), CommonHelper.GetJsonSerializeSettings());
            }
            catch(Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;

        }

        /// <summary>
        /// Starts from an empty object so callers get a non-null result even when the request
        /// fails.
        /// </summary>
        private HaloConfigResponseModel GetHaloConfigModel(HardwareAddModel model)
        {
            var haloConfig = new HaloConfigResponseModel();
            try
            {
                var header = digestAuthHeaderProvider.GetDigestHeaderModel(model.IpAddress, model.Username, model.Password, driverConfiguration.HaloDriverConfig.ConfigApiPath, "GET");
                haloConfig = JsonConvert.DeserializeObject<HaloConfigResponseModel>(digestAuthHeaderProvider.ExecuteRequest(header), CommonHelper.GetJsonSerializeSettings());
                // Drops the first four characters of the serial and round-trips the rest through
                // CommonHelper's string-to-bytes and bytes-to-string conversions; a 12-character
                // serial yields an 8-character substring. A serial shorter than four characters
                // throws here, leaving the deserialised config with its serial unchanged.
                var temp = CommonHelper.GetStringToBytes(haloConfig.Versions.Finfo.Serial.Substring(4, haloConfig.Versions.Finfo.Serial.Length - 4));
                haloConfig.Versions.Finfo.Serial = CommonHelper.GetBytesToString(temp);
            }
            catch(Exception e)
            {
                Logger.Error(e.Message);
            }

            // Returns either the device's config or an empty object; errors are only logged, never
            // signalled to the caller.
            return haloConfig;
        }


    }
}
