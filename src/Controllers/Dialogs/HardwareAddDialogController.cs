/*
 * Bundles the nine services a hardware-add dialog draws on (data, tree nodes, address scanning,
 * hardware adding, the add-members dialog, settings, passwords, recorders and driver
 * configuration) into one object filled through the constructor. Each service is stored once and
 * exposed through a get-only property, so consumers can read it but cannot replace it, and Reset
 * has nothing to undo.
 */
using log4net;

using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public class HardwareAddDialogController : IHardwareAddDialogController
    {
        /// <summary>
        /// Instance-level log4net logger fetched by the fixed name "PelvoRio" rather than by this
        /// class's type, so it resolves to the same named logger as the other controller that uses
        /// that name.
        /// </summary>
        protected readonly ILog Logger = LogManager.GetLogger("PelvoRio");

        public HardwareAddDialogController(IMilestoneDataProvider data, ITreeNodeProvider nodes, IAddressScanProvider addressScan,
                                            IHardwareAddManager hardwareAdd, IAddMembersDialogController addMembersDialog,
                                        IPrivoRio settings, IPasswordManager password, IRecorderManager recorder,
                                        IDriverConfiguration driver)
        {
            Data = data;
            AddressScan = addressScan;
            HardwareAdd = hardwareAdd;
            AddMembersDialog = addMembersDialog;
            Nodes = nodes;
            Settings = settings;
            Password = password;
            Recorder = recorder;
            Driver = driver;
        }

        public IAddressScanProvider AddressScan { get; }

        public IMilestoneDataProvider Data { get; }

        public ITreeNodeProvider Nodes { get; }

        public IHardwareAddManager HardwareAdd { get; }

        public IAddMembersDialogController AddMembersDialog { get; }

        public IPrivoRio Settings { get; }

        public IPasswordManager Password { get; }

        public IRecorderManager Recorder { get; }

        public IDriverConfiguration Driver { get; }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
