/*
 * Gathers the managers, providers and dialog controllers that hardware operations draw on, so one
 * injected object can hand out each of them. Every dependency arrives through the constructor and
 * is stored in a property with a private setter, so nothing changes once the object exists.
 * Details is itself a controller (an IDetailsController) with its own Data, Nodes, Cache,
 * Hardware, Recorder and Passwords properties, which share names with properties here. The class
 * also holds a log4net logger for its own use.
 */
using TaltaVo.API.Client;
using TaltaVo.Models.Common.Hardware;
using TaltaVo.Models.Milestone.Hardware;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Connector;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Import;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Models;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using MacAddressVendorLookup;
using Telerik.WinControls;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Controllers.Hardwares
{
    public class HardwareController : IHardwareController
    {
        #region Propeties

        public ManagementToolbox.Providers.Data.IMilestoneDataProvider Data
        {
            get;
            private set;
        }

        public ManagementToolbox.Providers.Client.ITreeNodeProvider Nodes
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Cache.ICacheManager Cache
        {
            get;
            private set;
        }

        /// <summary>
        /// Whether this nested controller's Data, Recorder and other properties hold the same
        /// instances as this class's properties depends entirely on what the caller passes in.
        /// </summary>
        public ManagementToolbox.Controllers.Hardwares.IDetailsController Details
        {
            get;
            private set;
        }

        public ManagementToolbox.Controllers.Dialogs.IRenameDialogController Rename
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Recorder.IRecorderManager Recorder
        {
            get;
            private set;
        }

        /// <summary>
        /// No constructor parameter feeds this property and nothing else in the class sets it, so
        /// it stays null for the object's lifetime.
        /// </summary>
        public ManagementToolbox.Managers.Passwords.IPasswordManager Passwords
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Hardwares.IHardwareManager Hardware
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Hardwares.IDeleteHardwareManager Delete
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Import.IImportFileManager ImportFileManager
        {
            get;
            private set;
        }

        public ManagementToolbox.Controllers.Dialogs.IHardwareSettingsDialogController HardwareSettings
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Settings.IPrivoRio Settings
        {
            get;
            private set;
        }

        public ManagementToolbox.Controllers.Dialogs.IHardwareAddDialogController HardwareAdd
        {
            get;
            private set;
        }

        public ManagementToolbox.Managers.Connector.IConnectorManager Connector
        {
            get;
            private set;
        }

        #endregion

        #region Protected Properties
        /// <summary>
        /// MethodBase.GetCurrentMethod() in a field initializer runs inside HardwareController's
        /// constructor, so DeclaringType is HardwareController. The logger is therefore named after
        /// this class even when a derived class inherits the protected field.
        /// </summary>
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// Thirteen parameters fill thirteen of the fourteen properties, each copied straight
        /// across with no null check, so a null argument surfaces only later when that property is
        /// used. The parameter order differs from the property order, which matters to any caller
        /// that constructs this class by position.
        /// </summary>
        public HardwareController(
            ManagementToolbox.Providers.Client.ITreeNodeProvider treeNodeProvider,
            ManagementToolbox.Providers.Data.IMilestoneDataProvider milestoneDataProvider,
            ManagementToolbox.Managers.Recorder.IRecorderManager recorderManager,
            ManagementToolbox.Managers.Hardwares.IHardwareManager hardwareManager,
            ManagementToolbox.Managers.Cache.ICacheManager cacheManager,
            ManagementToolbox.Managers.Hardwares.IDeleteHardwareManager hardwareDeleteManager,
            ManagementToolbox.Managers.Import.IImportFileManager importFileManager,

            ManagementToolbox.Controllers.Hardwares.IDetailsController detailsController,
            ManagementToolbox.Controllers.Dialogs.IRenameDialogController renameDialogController,
            ManagementToolbox.Controllers.Dialogs.IHardwareSettingsDialogController hardwareSettings,
            ManagementToolbox.Managers.Settings.IPrivoRio settings,
            ManagementToolbox.Controllers.Dialogs.IHardwareAddDialogController hardwareAdd,
            ManagementToolbox.Managers.Connector.IConnectorManager connector)
        {
            Data = milestoneDataProvider;
            Nodes = treeNodeProvider;
            Cache = cacheManager;
            Hardware = hardwareManager;
            Delete = hardwareDeleteManager;
            ImportFileManager = importFileManager;
            Details = detailsController;
            Rename = renameDialogController;
            Recorder = recorderManager;
            HardwareSettings = hardwareSettings;
            Settings = settings;
            HardwareAdd = hardwareAdd;
            Connector = connector;
        }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
