/*
 * Contract for the hardware-add dialog controller. It bundles an address-scan provider, data and
 * tree-node providers, and the hardware-add manager. It also carries the password, recorder and
 * driver configuration managers and the IPrivoRio settings object. It nests an
 * IAddMembersDialogController, so an implementation can open the add-members dialog from within
 * this one.
 */
using TaltaVo.API.Client;
using TaltaVo.Models;
using TaltaVo.Models.Response;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Enum;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers;
using ManagementToolbox.Managers.Audit;
using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Managers.Edge;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models;
using ManagementToolbox.Managers.Device;
using ManagementToolbox.Models.Integration;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Data;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface IHardwareAddDialogController : IBaseDialogController
    {
        IAddressScanProvider AddressScan { get; }
        IMilestoneDataProvider Data { get; }
        ITreeNodeProvider Nodes { get; }

        IHardwareAddManager HardwareAdd { get; }

        /// <summary>
        /// Same controller type that IDeviceGroupController exposes, so both screens can share the
        /// add-members dialog logic.
        /// </summary>
        IAddMembersDialogController AddMembersDialog { get; }
        IPrivoRio Settings { get; }
        IPasswordManager Password { get; }
        IRecorderManager Recorder { get; }
        IDriverConfiguration Driver { get; }
    }
}
