// Stand-in for Telerik UI for WinForms: the text box RadTreeView opens over a node being renamed.
// Enter keeps the text, Escape drops it, leaving the box keeps it.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>In-place editor of a node's text.</summary>
    internal class TreeViewTextEditor : TextBox, ITreeViewEditor
    {
        private readonly RadTreeView _tree;

        public TreeViewTextEditor(RadTreeView tree)
        {
            _tree = tree;
            BorderStyle = BorderStyle.FixedSingle;
            Visible = false;
        }

        /// <summary>The node being edited.</summary>
        public RadTreeNode Node { get; set; }

        public object Value
        {
            get => Text;
            set => Text = value?.ToString() ?? string.Empty;
        }

        protected override bool IsInputKey(Keys keyData) =>
            keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
            e.Handled = e.SuppressKeyPress = true;
            if (Node != null) _tree.FinishEdit(Node, e.KeyCode == Keys.Escape);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Node != null) _tree.FinishEdit(Node, false);
        }
    }
}
