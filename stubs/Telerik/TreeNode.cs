// Stand-in for Telerik UI for WinForms: RadTreeNode, a node of RadTreeView. The tree keeps the
// caller's node objects (subclasses included); every change a node makes is shown by its tree.
using System.Drawing;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>A node of a <see cref="RadTreeView"/>, with child nodes, check state and visibility.</summary>
    public class RadTreeNode
    {
        #region Fields

        private string _text = string.Empty;
        private ToggleState _checkState;
        private CheckType _checkType = CheckType.CheckBox;
        private bool _expanded;
        private bool _visible = true;
        private bool _enabled = true;
        private int _imageIndex = -1;
        private Color _foreColor;
        private Color _backColor;

        #endregion

        public RadTreeNode()
        {
            Nodes = new RadTreeNodeCollection(this);
        }

        public RadTreeNode(string text) : this()
        {
            _text = text ?? string.Empty;
        }

        #region Properties

        public string Text
        {
            get => _text;
            set { _text = value ?? string.Empty; Changed(true); }
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public RadTreeNodeCollection Nodes { get; }

        /// <summary>The parent node, or null for a node at the top of the tree.</summary>
        public RadTreeNode Parent { get; internal set; }

        /// <summary>The collection holding this node.</summary>
        internal RadTreeNodeCollection Owner { get; set; }

        /// <summary>The tree showing this node, or null.</summary>
        public RadTreeView TreeView => Owner?.TreeView;

        /// <summary>Depth below the top of the tree (top nodes are 0).</summary>
        public int Level => Parent == null ? 0 : Parent.Level + 1;

        /// <summary>The texts from the top node down to this one, joined with a backslash.</summary>
        public string FullPath => Parent == null ? Text : Parent.FullPath + "\\" + Text;

        public bool Checked
        {
            get => _checkState == ToggleState.On;
            set => SetCheckState(value ? ToggleState.On : ToggleState.Off, RadTreeViewAction.Unknown);
        }

        public ToggleState CheckState
        {
            get => _checkState;
            set => SetCheckState(value, RadTreeViewAction.Unknown);
        }

        /// <summary>Whether a check box is shown for this node when the tree shows check boxes.</summary>
        public CheckType CheckType
        {
            get => _checkType;
            set { if (_checkType == value) return; _checkType = value; Changed(false); }
        }

        public bool Expanded
        {
            get => _expanded;
            set { if (_expanded == value) return; _expanded = value; Changed(true); }
        }

        /// <summary>A hidden node is left out of the display together with its subtree.</summary>
        public bool Visible
        {
            get => _visible;
            set { if (_visible == value) return; _visible = value; Changed(true); }
        }

        public bool Enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; Changed(false); }
        }

        /// <summary>Index into the tree's image list; -1 for no image.</summary>
        public int ImageIndex
        {
            get => _imageIndex;
            set { if (_imageIndex == value) return; _imageIndex = value; Changed(false); }
        }

        /// <summary>Text colour; empty for the tree's colour.</summary>
        public Color ForeColor
        {
            get => _foreColor;
            set { if (_foreColor == value) return; _foreColor = value; Changed(false); }
        }

        /// <summary>Background colour of the node's text; empty for none.</summary>
        public Color BackColor
        {
            get => _backColor;
            set { if (_backColor == value) return; _backColor = value; Changed(false); }
        }

        #endregion

        #region Methods

        /// <summary>Opens the editor on this node; false when the tree does not allow it.</summary>
        public bool BeginEdit() => TreeView?.BeginEdit(this) ?? false;

        /// <summary>Closes the editor of this node and keeps the new text; false when not editing.</summary>
        public bool EndEdit() => TreeView?.FinishEdit(this, false) ?? false;

        /// <summary>Closes the editor of this node and drops the new text; false when not editing.</summary>
        public bool CancelEdit() => TreeView?.FinishEdit(this, true) ?? false;

        /// <summary>Opens the ancestors and scrolls the tree to this node.</summary>
        public void EnsureVisible() => TreeView?.BringIntoView(this);

        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;

        /// <summary>Opens this node and every node below it.</summary>
        public void ExpandAll()
        {
            Expanded = true;
            foreach (var child in Nodes) child.ExpandAll();
        }

        /// <summary>Takes this node out of its collection.</summary>
        public void Remove() => Owner?.Remove(this);

        /// <summary>Changes the check state, asking and telling the tree with the given cause.</summary>
        internal void SetCheckState(ToggleState value, RadTreeViewAction action)
        {
            if (_checkState == value) return;
            var tree = TreeView;
            if (tree != null && !tree.OnNodeCheckedChanging(this, action)) return;
            _checkState = value;
            if (tree != null) tree.OnNodeCheckedChanged(this, action);
        }

        private void Changed(bool layout) => TreeView?.OnNodesChanged(layout);

        public override string ToString() => Text;

        #endregion
    }
}
