/*
 * Lets the user rename a batch of device groups or configuration items from an editable grid. A
 * public Initialize overload turns its input into row models and passes them to the private
 * Initialize, which fills the grid and applies the current rule. Rule_Changed recomputes each
 * row's new name whenever the format, the text boxes or the checkbox change, and
 * Grid_CellValueChanged copies grid edits back into the rows. Rename_Click checks the changed rows
 * with Refusal, then saves them on a background worker through IdOf and Rename, collecting results
 * in UpdatedDataModels. Grid rows and _rows share indexes, so both must keep the same order and
 * count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.Models;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Enum;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Renames device groups, or VMS items (devices, hardware, servers), by a rule: replace text,
    /// add text before or after the name, or a name typed per row (RenameGroupFormat).
    /// </summary>
    public partial class RenameForm : Form
    {
        #region Fields

        /// <summary>
        /// Records the exception of each row that fails during the background rename.
        /// </summary>
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private Guid _siteId;
        private IRenameDialogController _controller;
        private RenameType _type;
        /// <summary>
        /// Same order as the grid rows: entry i backs grid row i.
        /// </summary>
        private List<RenameRowDataModel> _rows = new List<RenameRowDataModel>();

        #endregion

        public RenameForm()
        {
            InitializeComponent();
            // If binding raises SelectedIndexChanged, Rule_Changed finds no rows yet and only sets
            // up the inputs.
            ddFormat.DataSource = System.Enum.GetValues(typeof(RenameGroupFormat));
        }

        #region Public Methods

        /// <summary>The renamed items: the item's id and the name it now has.</summary>
        public List<RenameRowResult> UpdatedDataModels { get; } = new List<RenameRowResult>();

        /// <summary>Renames device groups (RenameType.Group).</summary>
        public void Initialize(Guid siteId, IRenameDialogController controller, RenameType type, List<DeviceGroupModel> groups)
        {
            // Every group starts included; GroupName keeps the name as it was.
            Initialize(siteId, controller, type, groups.Select(g => new RenameRowDataModel { IncludeRow = true, GroupName = g.Name, DeviceGroup = g }));
        }

        /// <summary>Renames VMS items: each hardware with the configuration item to rename.</summary>
        public void Initialize(Guid siteId, IRenameDialogController controller, RenameType type, List<KeyValuePair<Hardware, object>> items)
        {
            // A null list is treated as empty; a value that is not a ConfigurationItem leaves
            // DeviceName null, so CurrentName falls back to the hardware name.
            Initialize(siteId, controller, type, (items ?? new List<KeyValuePair<Hardware, object>>()).Select(i => new RenameRowDataModel
            {
                IncludeRow = true,
                Hardware = i.Key,
                HardwareName = i.Key?.Name,
                ConfigurationItem = i.Value as ConfigurationItem,
                DeviceName = (i.Value as ConfigurationItem)?.DisplayName
            }));
        }

        #endregion

        #region Private Methods

        private void Initialize(Guid siteId, IRenameDialogController controller, RenameType type, IEnumerable<RenameRowDataModel> rows)
        {
            _siteId = siteId;
            _controller = controller;
            _type = type;
            _rows = rows.ToList();
            // Window title and header both show the type, for example "Rename: Group".
            Text = lblHeader.Text = $"Rename: {type}";
            grid.Rows.Clear();
            foreach (var row in _rows)
            {
                // The new name starts equal to the current one, so an untouched row counts as
                // unchanged in Rename_Click.
                row.UpdatedName = CurrentName(row);
                // Values fill the Include, Name and New name columns, in that order.
                grid.Rows.Add(row.IncludeRow, row.UpdatedName, row.UpdatedName);
            }
            // Applies the chosen rule at once so the New name column reflects it.
            Rule_Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Group name first, then the item's display name, then the hardware name. Read live, so
        /// once Rename updates DeviceGroup.Name a group row's current name is the saved one.
        /// </summary>
        private static string CurrentName(RenameRowDataModel row) => row.DeviceGroup?.Name ?? row.DeviceName ?? row.HardwareName;

        /// <summary>Shows the inputs the chosen format needs and works out the new names.</summary>
        private void Rule_Changed(object sender, EventArgs e)
        {
            // Before a selection exists, SelectedItem does not hold a RenameGroupFormat and
            // Replace is used.
            var format = ddFormat.SelectedItem is RenameGroupFormat chosen ? chosen : RenameGroupFormat.Replace;
            lblFind.Text = format == RenameGroupFormat.Replace ? "Find" : "Text to add";
            // For every format except Custom the find box shows; outside Replace it holds the text
            // to add.
            lblFind.Visible = txtFind.Visible = format != RenameGroupFormat.Custom;
            lblReplace.Visible = txtReplace.Visible = format == RenameGroupFormat.Replace;
            chkAfterName.Visible = format == RenameGroupFormat.AppendText;
            // Only Custom lets the user type names into the grid; other formats compute them.
            colNewName.ReadOnly = format != RenameGroupFormat.Custom;
            // Custom keeps the typed names. The count check stops the loop from indexing grid rows
            // that are not added yet.
            if (format == RenameGroupFormat.Custom || grid.Rows.Count != _rows.Count) return;

            // FindText and AddText both come from the find box.
            var rule = new CameraRenameModel { FindText = txtFind.Text, ReplaceText = txtReplace.Text, AddText = txtFind.Text, AfterName = chkAfterName.Checked };
            for (int i = 0; i < _rows.Count; i++)
            {
                // Each rule starts from the current name, not the previous new name, so further
                // typing never compounds.
                var name = CurrentName(_rows[i]);
                // Replace: "Cam 1" with find "Cam" and replace "Camera" gives "Camera 1"; empty
                // find keeps the name. Otherwise "-old" gives "Cam 1-old" after the name, "-oldCam
                // 1" before it.
                _rows[i].UpdatedName = format == RenameGroupFormat.Replace
                    ? (string.IsNullOrEmpty(rule.FindText) ? name : name.Replace(rule.FindText, rule.ReplaceText ?? string.Empty))
                    : (rule.AfterName ? name + rule.AddText : rule.AddText + name);
                // Setting the cell raises CellValueChanged, which writes the same value back into
                // the row.
                grid.Rows[i].Cells[colNewName.Index].Value = _rows[i].UpdatedName;
            }
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit stays pending until committed; committing here fires
            // CellValueChanged on each click, so IncludeRow follows the box at once.
            if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row index -1; rows outside _rows are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= _rows.Count) return;
            var value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // A cleared or non-bool value counts as not included.
            if (e.ColumnIndex == colInclude.Index) _rows[e.RowIndex].IncludeRow = value as bool? ?? false;
            if (e.ColumnIndex == colNewName.Index) _rows[e.RowIndex].UpdatedName = value as string;
        }

        /// <summary>Checks the new names, then renames the included rows whose name changes.</summary>
        private void Rename_Click(object sender, EventArgs e)
        {
            // Commits a name still being typed so its value reaches _rows before rows are chosen.
            grid.EndEdit();
            // The comparison is ordinal and case-sensitive, so changing "cam 1" to "Cam 1" counts
            // as a change.
            var rows = _rows.Where(r => r.IncludeRow && r.UpdatedName != CurrentName(r)).ToList();
            // Shows the first refusal; when every row passes the label is left empty.
            lblError.Text = rows.Count == 0 ? "No name changes." : rows.Select(Refusal).FirstOrDefault(r => r != null);
            if (!string.IsNullOrEmpty(lblError.Text)) return;

            // Prevents a second worker from starting while this one runs.
            btnRename.Enabled = false;
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, a) =>
            {
                // DoWork runs off the UI thread; an exception is logged per row, so later rows are
                // still tried.
                int done = 0;
                foreach (var row in rows)
                {
                    try
                    {
                        var id = IdOf(row);
                        var name = Rename(row);
                        // A null name adds no result, though the row still counts towards
                        // progress.
                        if (name != null) UpdatedDataModels.Add(new RenameRowResult { Id = id, Value = name });
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                    // Progress text such as "2 of 5"; ProgressChanged runs on the UI thread.
                    worker.ReportProgress(0, $"{++done} of {rows.Count}");
                }
            };
            worker.ProgressChanged += (s, a) => LoadingHelper.UpdateLoadingStatus(this, a.UserState.ToString());
            worker.RunWorkerCompleted += (s, a) =>
            {
                LoadingHelper.HideLoadingDialog(this, true);
                btnRename.Enabled = true;
                // With no result the dialog stays open so the user can read the message.
                if (UpdatedDataModels.Count == 0)
                {
                    lblError.Text = "Nothing could be renamed. Please check the log for more information.";
                    return;
                }
                // OK tells the caller that UpdatedDataModels holds the renamed items.
                DialogResult = DialogResult.OK;
                Close();
            };
            worker.RunWorkerAsync();
            // The worker starts first; RunWorkerCompleted hides this loading dialog.
            LoadingHelper.ShowLoadingDialog(this, "Renaming", null);
        }

        /// <summary>Why a row's new name can't be used, or null when it can.</summary>
        private string Refusal(RenameRowDataModel row)
        {
            // Trimming makes "  " count as empty and "Lobby " compare equal to "Lobby".
            var name = (row.UpdatedName ?? string.Empty).Trim();
            if (name.Length == 0) return $"\"{CurrentName(row)}\" needs a new name.";
            // Only device groups are checked for clashes; other items pass once the name is
            // non-empty.
            if (row.DeviceGroup == null) return null;
            // A group can't take the name of another group beside it, nor the new name of one.
            var siblings = _controller.Data.Sites[_siteId].Groups.Where(g => g.ParentId == row.DeviceGroup.ParentId && g.Id != row.DeviceGroup.Id)
                .Select(g => _rows.FirstOrDefault(r => r.IncludeRow && r.DeviceGroup?.Id == g.Id)?.UpdatedName?.Trim() ?? g.Name);
            // Case-insensitive, so "lobby" clashes with "Lobby". Included siblings are compared by
            // their pending name, so swapping two groups' names passes.
            return siblings.Any(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase))
                ? $"A device group named \"{name}\" already exists there."
                : null;
        }

        /// <summary>Saves the new name and returns the name the VMS now holds (null when it has none).</summary>
        private string Rename(RenameRowDataModel row)
        {
            // The trimmed name is kept in the row and sent on.
            row.UpdatedName = row.UpdatedName.Trim();
            // Items other than groups are saved by the controller, which returns the resulting
            // name.
            if (_type != RenameType.Group) return _controller.Rename.Update(_siteId, row);

            // Finds the camera group object that matches this group model among the site's groups.
            var cameraGroup = _controller.Groups.GetCameraGroup(row.DeviceGroup, _controller.Data.GetCameraGroupModels(_siteId));
            cameraGroup.Name = row.UpdatedName;
            cameraGroup.Save();
            // Copies the saved name back so the model and CurrentName show it.
            row.DeviceGroup.Name = cameraGroup.Name;
            return cameraGroup.Name;
        }

        /// <summary>The group's id, else the id in the item's path (for example "Camera[id]").</summary>
        private static string IdOf(RenameRowDataModel row)
        {
            if (row.DeviceGroup != null) return row.DeviceGroup.Id;
            var path = row.ConfigurationItem?.Path ?? string.Empty;
            int start = path.IndexOf('['), end = path.IndexOf(']');
            // "Camera[abc]" gives "abc"; a path without a bracket pair is returned whole, and a
            // missing item gives an empty string.
            return start >= 0 && end > start ? path.Substring(start + 1, end - start - 1) : path;
        }

        #endregion
    }
}
