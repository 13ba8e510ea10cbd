// Stand-in for Telerik UI for WinForms: RadTreeView, a custom-drawn tree over the caller's
// RadTreeNode objects. Hidden nodes (Visible false) drop out with their subtrees; check boxes per
// node (CheckType) report whether the mouse, the keyboard or code changed them; nodes can be
// renamed in place; NodeFormatting runs for each node painted; siblings are sorted by the element's
// comparer; the context menu's opening can be cancelled.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>A tree of <see cref="RadTreeNode"/> objects with check boxes, editing and sorting.</summary>
    public class RadTreeView : RadControl
    {
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
        public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);

        #region Fields

        private const int Indent = 16;
        private const int GlyphSize = 9;
        private const int CheckSize = 13;
        private const int PartNone = 0, PartGlyph = 1, PartCheck = 2, PartContent = 3;

        private readonly VScrollBar _scrollBar;
        private readonly List<RadTreeNode> _rows = new List<RadTreeNode>();
        private readonly List<RadTreeNode> _selectedNodes = new List<RadTreeNode>();
        private readonly TreeViewTextEditor _editor;
        private bool _rowsDirty = true;
        private bool _checkCascade;
        private int _updateCount;
        private RadTreeNode _selectedNode;
        private ImageList _imageList;
        private bool _checkBoxes;

        #endregion

        public RadTreeView()
        {
            Nodes = new RadTreeNodeCollection(this);
            SelectedNodes = new ReadOnlyCollection<RadTreeNode>(_selectedNodes);
            TreeViewElement = new RadTreeViewElement();
            RootElement.Children.Add(TreeViewElement);
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);

            _scrollBar = new VScrollBar { Visible = false };
            _scrollBar.ValueChanged += (s, e) => Invalidate();
            _editor = new TreeViewTextEditor(this);
            Controls.Add(_scrollBar);
            Controls.Add(_editor);
        }

        #region Properties

        public RadTreeNodeCollection Nodes { get; }
        public RadTreeViewElement TreeViewElement { get; }

        /// <summary>The nodes picked by the user (Ctrl+click adds when <see cref="MultiSelect"/> is on).</summary>
        public ReadOnlyCollection<RadTreeNode> SelectedNodes { get; }

        public RadTreeNode SelectedNode
        {
            get => _selectedNode;
            set => Select(value, false, RadTreeViewAction.Unknown);
        }

        public ImageList ImageList
        {
            get => _imageList;
            set { _imageList = value; OnNodesChanged(true); }
        }

        public bool CheckBoxes
        {
            get => _checkBoxes;
            set { _checkBoxes = value; OnNodesChanged(false); }
        }

        /// <summary>A parent shows on, off or mixed from its children's check states.</summary>
        public bool TriStateMode { get; set; }

        /// <summary>Checking a node gives its state to every node below it.</summary>
        public bool AutoCheckChildNodes { get; set; }

        public bool MultiSelect { get; set; }

        /// <summary>Nodes may be renamed in place (BeginEdit, F2).</summary>
        public bool AllowEdit { get; set; }

        public bool IsEditing => _editor.Node != null;

        public RadContextMenu RadContextMenu { get; set; }

        /// <summary>
        /// In this stub the value is only passed on to the element: this control adds or drops a
        /// node's rows at once when it opens or closes, whereas Telerik's tree animates expanding.
        /// </summary>
        public ExpandAnimation ExpandAnimation
        {
            get => TreeViewElement.ExpandAnimation;
            set => TreeViewElement.ExpandAnimation = value;
        }

        public int SpacingBetweenNodes
        {
            get => TreeViewElement.NodeSpacing;
            set { TreeViewElement.NodeSpacing = value; OnNodesChanged(true); }
        }

        public SortOrder SortOrder
        {
            get => TreeViewElement.SortOrder;
            set => TreeViewElement.SortOrder = value;
        }

        private int RowHeight
        {
            get
            {
                int image = _imageList != null && _imageList.Images.Count > 0 ? _imageList.ImageSize.Height : 0;
                return Math.Max(Math.Max(Font.Height, image), CheckSize) + 4 + Math.Max(0, TreeViewElement.NodeSpacing);
            }
        }

        /// <summary>The area rows are drawn in: the client area less padding and the scroll bar.</summary>
        private Rectangle ContentRect
        {
            get
            {
                var r = new Rectangle(Padding.Left, Padding.Top,
                    Math.Max(0, ClientSize.Width - Padding.Horizontal), Math.Max(0, ClientSize.Height - Padding.Vertical));
                if (_scrollBar.Visible) r.Width = Math.Max(0, r.Width - _scrollBar.Width);
                return r;
            }
        }

        #endregion

        #region Events

        public event RadTreeViewEventHandler SelectedNodeChanged;
        public event RadTreeViewEventHandler NodeMouseClick;
        public event RadTreeViewEventHandler NodeMouseDoubleClick;
        public event RadTreeViewCancelEventHandler NodeCheckedChanging;
        public event TreeNodeCheckedEventHandler NodeCheckedChanged;
        public event TreeNodeFormattingEventHandler NodeFormatting;
        public event TreeViewContextMenuOpeningEventHandler ContextMenuOpening;
        public event TreeNodeEditingEventHandler Editing;
        public event TreeNodeEditedEventHandler Edited;
        public event TreeNodeEditorInitializedEventHandler EditorInitialized;

        #endregion

        #region Public methods

        /// <summary>Stops repainting until the matching <see cref="EndUpdate"/>.</summary>
        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            OnNodesChanged(true);
        }

        public void CollapseAll()
        {
            BeginUpdate();
            foreach (var node in Descendants(Nodes)) node.Expanded = false;
            EndUpdate();
        }

        /// <summary>Opens the node's ancestors and scrolls so that the node is shown.</summary>
        public void BringIntoView(RadTreeNode node)
        {
            if (node == null || node.TreeView != this) return;
            for (var p = node.Parent; p != null; p = p.Parent) p.Expanded = true;
            EnsureRows();
            int index = _rows.IndexOf(node);
            if (index < 0 || !_scrollBar.Visible) return;
            int visible = Math.Max(1, ContentRect.Height / RowHeight);
            if (index < _scrollBar.Value) _scrollBar.Value = index;
            else if (index >= _scrollBar.Value + visible) _scrollBar.Value = Math.Min(MaxScroll(), index - visible + 1);
        }

        #endregion

        #region Node notifications

        /// <summary>Called by nodes and collections when something shown changed (any thread).</summary>
        internal void OnNodesChanged(bool layout)
        {
            if (layout) _rowsDirty = true;
            if (_updateCount > 0 || !IsHandleCreated || IsDisposed) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate);
            else Invalidate();
        }

        /// <summary>Drops selection and editing that belonged to a removed subtree.</summary>
        internal void OnNodeRemoved(RadTreeNode removed)
        {
            if (_editor.Node != null && IsWithin(_editor.Node, removed)) CloseEditor();
            _selectedNodes.RemoveAll(n => IsWithin(n, removed));
            if (_selectedNode != null && IsWithin(_selectedNode, removed))
                Select(null, false, RadTreeViewAction.Unknown);
            OnNodesChanged(true);
        }

        internal bool OnNodeCheckedChanging(RadTreeNode node, RadTreeViewAction action)
        {
            var args = new RadTreeViewCancelEventArgs(node, action);
            NodeCheckedChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>Passes the new state down (and up in tri-state mode), then tells the handlers.</summary>
        internal void OnNodeCheckedChanged(RadTreeNode node, RadTreeViewAction action)
        {
            if (!_checkCascade)
            {
                _checkCascade = true;
                try
                {
                    if ((AutoCheckChildNodes || TriStateMode) && node.CheckState != ToggleState.Indeterminate)
                        foreach (var child in Descendants(node.Nodes)) child.SetCheckState(node.CheckState, RadTreeViewAction.Unknown);
                    if (TriStateMode)
                        for (var p = node.Parent; p != null; p = p.Parent) p.SetCheckState(StateOf(p.Nodes), RadTreeViewAction.Unknown);
                }
                finally
                {
                    _checkCascade = false;
                }
            }

            NodeCheckedChanged?.Invoke(this, new TreeNodeCheckedEventArgs(node, action));
            OnNodesChanged(false);
        }

        #endregion

        #region Editing

        internal bool BeginEdit(RadTreeNode node)
        {
            if (!AllowEdit || IsEditing || node.TreeView != this) return false;
            var args = new TreeNodeEditingEventArgs(node);
            Editing?.Invoke(this, args);
            if (args.Cancel) return false;

            BringIntoView(node);
            EnsureRows();
            int row = _rows.IndexOf(node) - (_scrollBar.Visible ? _scrollBar.Value : 0);
            var content = ContentRect;
            int left = TextLeft(node);
            _editor.Node = node;
            _editor.Text = node.Text;
            _editor.Font = Font;
            _editor.Bounds = new Rectangle(left, content.Top + Math.Max(0, row) * RowHeight,
                Math.Max(60, content.Right - left), RowHeight);
            _editor.Visible = true;
            _editor.Focus();
            _editor.SelectAll();
            EditorInitialized?.Invoke(this, new TreeNodeEditorInitializedEventArgs(node, _editor));
            return true;
        }

        /// <summary>Closes the editor of <paramref name="node"/>, keeping or dropping the text.</summary>
        internal bool FinishEdit(RadTreeNode node, bool cancel)
        {
            if (node == null || _editor.Node != node) return false;
            string text = _editor.Text;
            CloseEditor();
            if (!cancel) node.Text = text;
            Edited?.Invoke(this, new TreeNodeEditedEventArgs(node, cancel));
            return true;
        }

        private void CloseEditor()
        {
            bool focused = _editor.Focused;
            _editor.Node = null;
            _editor.Visible = false;
            if (focused) Focus();
        }

        #endregion

        #region Layout and painting

        private void EnsureRows()
        {
            if (!_rowsDirty) return;
            _rowsDirty = false;
            _rows.Clear();
            AddRows(Nodes);

            int visible = Math.Max(1, (ClientSize.Height - Padding.Vertical) / RowHeight);
            bool needed = _rows.Count > visible;
            if (needed)
            {
                _scrollBar.Maximum = _rows.Count - 1;
                _scrollBar.LargeChange = visible;
                if (_scrollBar.Value > MaxScroll()) _scrollBar.Value = MaxScroll();
            }
            else if (_scrollBar.Value != 0)
            {
                _scrollBar.Value = 0;
            }

            if (_scrollBar.Visible != needed) _scrollBar.Visible = needed;
            PlaceScrollBar();
        }

        private void AddRows(RadTreeNodeCollection nodes)
        {
            foreach (var node in Ordered(nodes))
            {
                if (!node.Visible) continue;
                _rows.Add(node);
                if (node.Expanded) AddRows(node.Nodes);
            }
        }

        private IEnumerable<RadTreeNode> Ordered(RadTreeNodeCollection nodes)
        {
            if (SortOrder == SortOrder.None || nodes.Count < 2) return nodes.ToList();
            return nodes.OrderBy(n => n, TreeViewElement.Comparer ?? new TreeNodeComparer(TreeViewElement)).ToList();
        }

        private int MaxScroll() => Math.Max(0, _scrollBar.Maximum - _scrollBar.LargeChange + 1);

        private void PlaceScrollBar()
        {
            int width = SystemInformation.VerticalScrollBarWidth;
            _scrollBar.Bounds = new Rectangle(ClientSize.Width - Padding.Right - width, Padding.Top,
                width, Math.Max(0, ClientSize.Height - Padding.Vertical));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _rowsDirty = true;
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnNodesChanged(true);
        }

        private bool ShowsCheckBox(RadTreeNode node) => _checkBoxes && node.CheckType != CheckType.None;

        private bool HasVisibleChildren(RadTreeNode node) => node.Nodes.Any(n => n.Visible);

        private int NodeLeft(RadTreeNode node) => ContentRect.Left + 2 + node.Level * Indent;

        private int TextLeft(RadTreeNode node)
        {
            int x = NodeLeft(node) + GlyphSize + 5;
            if (ShowsCheckBox(node)) x += CheckSize + 4;
            if (HasImage(node)) x += _imageList.ImageSize.Width + 3;
            return x;
        }

        private bool HasImage(RadTreeNode node) =>
            _imageList != null && node.ImageIndex >= 0 && node.ImageIndex < _imageList.Images.Count;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            EnsureRows();
            var content = ContentRect;
            e.Graphics.SetClip(content);
            int height = RowHeight;
            int first = _scrollBar.Visible ? _scrollBar.Value : 0;
            for (int i = first, y = content.Top; i < _rows.Count && y < content.Bottom; i++, y += height)
            {
                var node = _rows[i];
                NodeFormatting?.Invoke(this, new TreeNodeFormattingEventArgs(node));
                DrawNode(e.Graphics, node, new Rectangle(content.Left, y, content.Width, height));
            }
        }

        private void DrawNode(Graphics g, RadTreeNode node, Rectangle row)
        {
            int x = NodeLeft(node);
            int middle = row.Top + row.Height / 2;

            if (HasVisibleChildren(node))
            {
                var box = new Rectangle(x, middle - GlyphSize / 2, GlyphSize - 1, GlyphSize - 1);
                g.DrawRectangle(SystemPens.ControlDark, box);
                g.DrawLine(SystemPens.ControlText, box.Left + 2, middle, box.Right - 2, middle);
                if (!node.Expanded) g.DrawLine(SystemPens.ControlText, box.Left + box.Width / 2, box.Top + 2, box.Left + box.Width / 2, box.Bottom - 2);
            }
            x += GlyphSize + 5;

            if (ShowsCheckBox(node))
            {
                var box = new Rectangle(x, middle - CheckSize / 2, CheckSize, CheckSize);
                var state = node.Enabled ? ButtonState.Flat : ButtonState.Flat | ButtonState.Inactive;
                if (node.CheckState == ToggleState.Indeterminate) ControlPaint.DrawMixedCheckBox(g, box, state | ButtonState.Checked);
                else ControlPaint.DrawCheckBox(g, box, node.CheckState == ToggleState.On ? state | ButtonState.Checked : state);
                x += CheckSize + 4;
            }

            if (HasImage(node))
            {
                _imageList.Draw(g, x, middle - _imageList.ImageSize.Height / 2, node.ImageIndex);
                x += _imageList.ImageSize.Width + 3;
            }

            var textRect = new Rectangle(x, row.Top, Math.Max(0, row.Right - x), row.Height);
            var textSize = TextRenderer.MeasureText(g, node.Text, Font);
            if (!node.BackColor.IsEmpty)
            {
                using (var brush = new SolidBrush(node.BackColor))
                    g.FillRectangle(brush, x - 1, row.Top + 1, Math.Min(textSize.Width + 2, textRect.Width + 1), row.Height - 2);
            }
            if (_selectedNodes.Contains(node))
            {
                // The selection highlight is a fixed light blue in this stub, whereas Telerik
                // takes the selected node's look from the control's theme.
                using (var brush = new SolidBrush(Color.FromArgb(204, 232, 255)))
                    g.FillRectangle(brush, x - 1, row.Top + 1, Math.Min(textSize.Width + 2, textRect.Width + 1), row.Height - 2);
            }

            var color = !node.Enabled ? SystemColors.GrayText : node.ForeColor.IsEmpty ? ForeColor : node.ForeColor;
            TextRenderer.DrawText(g, node.Text, Font, textRect, color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        #endregion

        #region Mouse and keyboard

        private RadTreeNode HitTest(Point p, out int part)
        {
            part = PartNone;
            EnsureRows();
            var content = ContentRect;
            if (!content.Contains(p)) return null;
            int index = (p.Y - content.Top) / RowHeight + (_scrollBar.Visible ? _scrollBar.Value : 0);
            if (index < 0 || index >= _rows.Count) return null;
            var node = _rows[index];
            int x = NodeLeft(node);
            if (p.X >= x && p.X < x + GlyphSize + 4) part = HasVisibleChildren(node) ? PartGlyph : PartNone;
            else if (ShowsCheckBox(node) && p.X >= x + GlyphSize + 5 && p.X < x + GlyphSize + 5 + CheckSize) part = PartCheck;
            else if (p.X >= x) part = PartContent;
            return node;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!IsEditing) Focus();
            var node = HitTest(e.Location, out int part);
            if (node == null) return;
            // With MultiSelect on, only Ctrl+click adds to the selection in this stub, whereas
            // Telerik's tree also selects a range with Shift+click.
            if (e.Button == MouseButtons.Left)
            {
                if (part == PartGlyph) node.Expanded = !node.Expanded;
                else if (part == PartCheck && node.Enabled) ToggleCheck(node, RadTreeViewAction.ByMouse);
                else if (part == PartContent) Select(node, MultiSelect && (ModifierKeys & Keys.Control) != 0, RadTreeViewAction.ByMouse);
            }
            else if (e.Button == MouseButtons.Right && part == PartContent && !_selectedNodes.Contains(node))
            {
                Select(node, false, RadTreeViewAction.ByMouse);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var node = HitTest(e.Location, out int part);
            if (node != null && part == PartContent) NodeMouseClick?.Invoke(this, new RadTreeViewEventArgs(node, RadTreeViewAction.ByMouse));
            if (e.Button != MouseButtons.Right) return;

            var args = new TreeViewContextMenuOpeningEventArgs(part == PartContent ? node : null, RadContextMenu);
            ContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel && args.Menu != null) args.Menu.Show(this, e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var node = HitTest(e.Location, out int part);
            if (node == null || part != PartContent || e.Button != MouseButtons.Left) return;
            NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs(node, RadTreeViewAction.ByMouse));
            if (HasVisibleChildren(node)) node.Expanded = !node.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_scrollBar.Visible) return;
            _scrollBar.Value = Math.Max(0, Math.Min(MaxScroll(), _scrollBar.Value - Math.Sign(e.Delta) * 3));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Space:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            EnsureRows();
            var node = _selectedNode;
            int index = node == null ? -1 : _rows.IndexOf(node);
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (index > 0) SelectByKey(_rows[index - 1]);
                    break;
                case Keys.Down:
                    if (index < _rows.Count - 1) SelectByKey(_rows[index + 1]);
                    break;
                case Keys.Left:
                    if (node == null) break;
                    if (node.Expanded && HasVisibleChildren(node)) node.Expanded = false;
                    else if (node.Parent != null) SelectByKey(node.Parent);
                    break;
                case Keys.Right:
                    if (node != null) node.Expanded = true;
                    break;
                case Keys.Space:
                    if (node != null && node.Enabled && ShowsCheckBox(node)) ToggleCheck(node, RadTreeViewAction.ByKeyboard);
                    break;
                case Keys.F2:
                    node?.BeginEdit();
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        private void SelectByKey(RadTreeNode node)
        {
            Select(node, false, RadTreeViewAction.ByKeyboard);
            BringIntoView(node);
        }

        private void ToggleCheck(RadTreeNode node, RadTreeViewAction action) =>
            node.SetCheckState(node.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On, action);

        #endregion

        #region Helpers

        private void Select(RadTreeNode node, bool add, RadTreeViewAction action)
        {
            if (_editor.Node != null && _editor.Node != node) FinishEdit(_editor.Node, false);
            if (add && node != null)
            {
                // Ctrl+click adds a node, or takes an already picked one out again.
                if (!_selectedNodes.Contains(node)) _selectedNodes.Add(node);
                else if (_selectedNodes.Count > 1) { _selectedNodes.Remove(node); node = _selectedNodes.Last(); }
            }
            else
            {
                _selectedNodes.Clear();
                if (node != null) _selectedNodes.Add(node);
            }

            bool changed = _selectedNode != node;
            _selectedNode = node;
            OnNodesChanged(false);
            if (changed) SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(node, action));
        }

        private static IEnumerable<RadTreeNode> Descendants(RadTreeNodeCollection nodes)
        {
            foreach (var node in nodes.ToList())
            {
                yield return node;
                foreach (var child in Descendants(node.Nodes)) yield return child;
            }
        }

        private static ToggleState StateOf(RadTreeNodeCollection nodes)
        {
            if (nodes.Count == 0) return ToggleState.Off;
            if (nodes.All(n => n.CheckState == ToggleState.On)) return ToggleState.On;
            if (nodes.All(n => n.CheckState == ToggleState.Off)) return ToggleState.Off;
            return ToggleState.Indeterminate;
        }

        private static bool IsWithin(RadTreeNode node, RadTreeNode root)
        {
            for (var n = node; n != null; n = n.Parent)
                if (n == root) return true;
            return false;
        }

        #endregion
    }
}
