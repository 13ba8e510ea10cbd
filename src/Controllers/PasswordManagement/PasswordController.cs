/*
 * Holds the data provider, recorder manager, password manager and password dialog controller
 * handed in for password work, and returns each one unchanged through a property. The constructor
 * never assigns the tree-node, cache or hardware fields, so Nodes, Cache and Hardware always
 * return null.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.PasswordManagement
{
    public class PasswordController : IPasswordController
    {

        #region Constructor
        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;
        private readonly ICacheManager _cache;
        private readonly IHardwareManager _hardware;
        private readonly IRecorderManager _recorder;
        private readonly IPasswordManager _passwords;
        /// <summary>
        /// The password dialog controller is the one member here that goes beyond the common set of
        /// data, node, cache, hardware, recorder and password properties.
        /// </summary>
        private readonly Controllers.Dialogs.IPasswordDialogController _passwordDialog;

        /// <summary>
        /// Each argument is stored as given, with no null check; _nodes, _cache and _hardware have
        /// no parameter and stay null.
        /// </summary>
        public PasswordController(IMilestoneDataProvider milestoneDataProvider,
                                 IRecorderManager recorderManager,
                                 IPasswordManager passwordManager,
                                 Controllers.Dialogs.IPasswordDialogController passwordDialog)
        {
            _data = milestoneDataProvider;
            _recorder = recorderManager;
            _passwords = passwordManager;
            _passwordDialog = passwordDialog;
        }

        public IMilestoneDataProvider Data => _data;

        public ITreeNodeProvider Nodes => _nodes;

        public ICacheManager Cache => _cache;

        public IHardwareManager Hardware => _hardware;

        public IRecorderManager Recorder => _recorder;

        public IPasswordManager Passwords => _passwords;

        public Controllers.Dialogs.IPasswordDialogController PasswordDialog => _passwordDialog;

        /// <summary>
        /// The body is empty, so calling Reset changes no state.
        /// </summary>
        public void Reset()
        {
        }

        #endregion

    }
}
