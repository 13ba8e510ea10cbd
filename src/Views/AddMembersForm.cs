/*
 * Shows the site's cameras as a checkable tree, one root per recording server, so the user can
 * pick cameras to add to a device group. Initialize must be called before the form is shown: it
 * stores the site id, controller and group, then starts a background load. The worker builds the
 * server nodes, and the completion handler adds them to the tree, checks and locks cameras already
 * in the group, and enables Add. Add_Click merges the newly checked cameras into the group's
 * member list and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.Models;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Extensions;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Lists the site's cameras by recording server and hardware; the cameras checked here join
    /// the device group (its present members show checked and can't be changed).
    /// </summary>
    public partial class AddMembersForm : Form
    {
        #region Fields

        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private Guid _siteId;
        private IAddMembersDialogController _controller;

        #endregion

        public AddMembersForm()
        {
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>The group with its members as chosen: its own members and the checked cameras.</summary>
        public DeviceGroupModel DeviceGroup { get; private set; }

        public void Initialize(Guid siteId, IAddMembersDialogController controller, DeviceGroupModel group)
        {
            _siteId = siteId;
            _controller = controller;
            DeviceGroup = group;
            lblHeader.Text = $"Add members to \"{group.Name}\"";
            LoadCameras();
        }

        #endregion

        #region Private Methods

        /// <summary>Builds the camera tree off the UI thread, loading the site's devices first if needed.</summary>
        private void LoadCameras()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                var site = _controller.Data.Sites[_siteId];
                // A site with no devices yet triggers a hardware fetch with an empty FilterRequest
                // before the nodes are built.
                if (!site.Devices.Any()) _controller.Hardware.GetHardwareModels(_siteId, new FilterRequest());
                // This runs off the UI thread, so it only builds nodes; they are added to the tree
                // in the completion handler.
                e.Result = site.Servers.Select(server => _controller.Hardware.GetServerHardwareCameraNodes(server)).ToList();
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // On failure the tree stays empty and Add stays disabled, leaving Cancel as the
                // only way out.
                if (e.Error != null)
                {
                    Logger.Error(e.Error);
                    lblLoading.Text = "The cameras could not be loaded. Please check the log for more information.";
                    return;
                }
                // Camera nodes are matched by Name against member Id, ignoring case, so "CAM1"
                // matches "cam1".
                var members = new HashSet<string>(DeviceGroup.Members.Select(m => m.Id), StringComparer.OrdinalIgnoreCase);
                foreach (var server in (List<CustomRadTreeNode>)e.Result)
                {
                    treeCameras.Nodes.Add(server);
                    server.Expand();
                    foreach (var camera in server.Nodes.FlattenTree().Where(n => n.Tag is DeviceModel && members.Contains(n.Name)))
                    {
                        camera.Checked = true;
                        // Disabling keeps an existing member from being unchecked here.
                        camera.Enabled = false;
                    }
                }
                lblLoading.Visible = false;
                btnAdd.Enabled = true;
            };
            worker.RunWorkerAsync();
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // The copy is assigned back only at the end, so cancelling leaves DeviceGroup.Members
            // unchanged.
            var members = DeviceGroup.Members.ToList();
            foreach (var node in treeCameras.FlattenTree().Where(n => n.Checked && n.Tag is DeviceModel))
            {
                var device = (DeviceModel)node.Tag;
                // Skips cameras already in the group, including the locked checked ones, so no
                // member is added twice.
                if (members.Any(m => string.Equals(m.Id, device.DeviceId, StringComparison.OrdinalIgnoreCase))) continue;
                members.Add(new DeviceMemberModel { Id = device.DeviceId, Name = device.Name, SiteId = _siteId, Enabled = device.Enabled });
            }
            DeviceGroup.Members = members;
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
