/*
 * Shows a site's device groups as a tree of check boxes and hands back the ticked ones. Initialize
 * turns the flat group list into nested nodes by matching each group's ParentId to another group's
 * Id, starting from groups with no parent, and ticks the groups whose Id is in the given
 * selection. SelectedDeviceGroups and the Clear button both walk the finished tree through
 * Flatten, so Initialize must run before the selection is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using TaltaVo.Models;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Picks device groups of a site from its group tree; a group chosen stands for its subgroups
    /// too.
    /// </summary>
    public class DeviceGroupDialog : Form
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private TreeView _tree;
        private Label _lblInfo;
        private Button _btnOk;
        private Button _btnCancel;
        private Button _btnClear;
        private Panel _bottomPanel;

        #endregion

        #region Constructor

        public DeviceGroupDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Members

        /// <summary>
        /// The groups ticked, in tree order.
        /// </summary>
        public IEnumerable<DeviceGroupModel> SelectedDeviceGroups => Flatten(_tree.Nodes)
            .Where(n => n.Checked)
            .Select(n => (DeviceGroupModel)n.Tag);

        /// <summary>
        /// Fills the tree with the site's groups (loaded first when the site has none yet) and ticks
        /// those already chosen.
        /// </summary>
        public void Initialize(Guid siteId, IMilestoneDataProvider data, ITreeNodeProvider nodes, List<DeviceGroupModel> selectedGroups)
        {
            var site = data.Sites[siteId];
            // Groups are fetched only when the site holds none; a failed fetch is logged, not
            // thrown, and the dialog goes on with what the site holds, showing the no-groups text
            // if that is still empty.
            if (!site.Groups.Any())
            {
                try
                {
                    data.GetDeviceGroups(siteId, new FilterRequest());
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }

            // Ids are matched ignoring case, and a null selection ticks nothing.
            var chosen = new HashSet<string>((selectedGroups ?? new List<DeviceGroupModel>()).Select(g => g.Id), StringComparer.InvariantCultureIgnoreCase);
            var groups = site.Groups;

            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            // Top-level groups are those whose ParentId is null or empty, since AddChildren treats
            // a null ParentId as the empty string.
            AddChildren(_tree.Nodes, groups, string.Empty, chosen);
            _tree.ExpandAll();
            _tree.EndUpdate();

            _lblInfo.Text = groups.Any() ? "Choose the device groups to report on." : "The site has no device groups.";
        }

        #endregion

        #region Private Methods

        private static void AddChildren(TreeNodeCollection target, List<DeviceGroupModel> groups, string parentId, HashSet<string> chosen)
        {
            // Each level is sorted by Name on its own; a group whose ParentId names no loaded
            // group is never reached and so never shown.
            foreach (var group in groups.Where(g => string.Equals(g.ParentId ?? string.Empty, parentId, StringComparison.InvariantCultureIgnoreCase))
                                        .OrderBy(g => g.Name))
            {
                var node = new TreeNode(group.Name) { Tag = group, Checked = chosen.Contains(group.Id) };
                target.Add(node);
                // The recursion nests each group's children under its node, so the tree's depth
                // follows the parent chain.
                AddChildren(node.Nodes, groups, group.Id, chosen);
            }
        }

        /// <summary>
        /// Yields nodes depth-first, a parent before its children, which gives SelectedDeviceGroups
        /// its tree order.
        /// </summary>
        private static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in Flatten(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private void OnClearClicked(object sender, EventArgs e)
        {
            foreach (var node in Flatten(_tree.Nodes))
            {
                node.Checked = false;
            }
        }

        private void InitializeComponent()
        {
            _tree = new TreeView();
            _lblInfo = new Label();
            _bottomPanel = new Panel();
            _btnOk = new Button();
            _btnCancel = new Button();
            _btnClear = new Button();
            _bottomPanel.SuspendLayout();
            SuspendLayout();

            _lblInfo.Dock = DockStyle.Top;
            _lblInfo.Height = 32;
            _lblInfo.Padding = new Padding(8, 0, 0, 0);
            _lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            _lblInfo.Name = "_lblInfo";

            _tree.CheckBoxes = true;
            _tree.Dock = DockStyle.Fill;
            _tree.Name = "_tree";

            _btnClear.Location = new Point(8, 10);
            _btnClear.Name = "_btnClear";
            _btnClear.Size = new Size(90, 28);
            _btnClear.Text = "Clear";
            _btnClear.Click += OnClearClicked;

            _btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnOk.DialogResult = DialogResult.OK;
            _btnOk.Location = new Point(186, 10);
            _btnOk.Name = "_btnOk";
            _btnOk.Size = new Size(90, 28);
            _btnOk.Text = "OK";

            _btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.Location = new Point(282, 10);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new Size(90, 28);
            _btnCancel.Text = "Cancel";

            _bottomPanel.Controls.Add(_btnClear);
            _bottomPanel.Controls.Add(_btnOk);
            _bottomPanel.Controls.Add(_btnCancel);
            _bottomPanel.Dock = DockStyle.Bottom;
            _bottomPanel.Height = 48;
            _bottomPanel.Name = "_bottomPanel";

            AcceptButton = _btnOk;
            CancelButton = _btnCancel;
            ClientSize = new Size(380, 460);
            Controls.Add(_tree);
            Controls.Add(_lblInfo);
            Controls.Add(_bottomPanel);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeviceGroupDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Device Groups";
            _bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
