// Stand-in for Telerik UI for WinForms: the tree view's enums, event arguments, delegates and
// editor interface, written from the project's handlers.
using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    /// <summary>What a node shows in front of its text when the tree has check boxes.</summary>
    public enum CheckType { None, CheckBox, RadioButton }

    /// <summary>What caused a tree change: code (<see cref="Unknown"/>), the mouse or the keyboard.</summary>
    public enum RadTreeViewAction { Unknown, ByKeyboard, ByMouse, Collapse, Expand }

    /// <summary>How nodes open (kept; nodes always open at once).</summary>
    public enum ExpandAnimation { None, Opacity }

    /// <summary>A node and the action that changed it.</summary>
    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node, RadTreeViewAction action = RadTreeViewAction.Unknown)
        {
            Node = node;
            Action = action;
        }

        public RadTreeNode Node { get; }
        public RadTreeViewAction Action { get; }
    }

    /// <summary>A cancelable change of a node.</summary>
    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node, RadTreeViewAction action = RadTreeViewAction.Unknown)
        {
            Node = node;
            Action = action;
        }

        public RadTreeNode Node { get; }
        public RadTreeViewAction Action { get; }
    }

    /// <summary>A node whose check state changed.</summary>
    public class TreeNodeCheckedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeCheckedEventArgs(RadTreeNode node, RadTreeViewAction action) : base(node, action) { }
    }

    /// <summary>A node about to be painted; handlers may change its look.</summary>
    public class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }

    /// <summary>The context menu is about to open for a node.</summary>
    public class TreeViewContextMenuOpeningEventArgs : CancelEventArgs
    {
        public TreeViewContextMenuOpeningEventArgs(RadTreeNode node, RadContextMenu menu)
        {
            Node = node;
            Menu = menu;
        }

        public RadTreeNode Node { get; }
        public RadContextMenu Menu { get; set; }
    }

    /// <summary>The editor of a node being renamed.</summary>
    public interface ITreeViewEditor
    {
        object Value { get; set; }
    }

    /// <summary>The editor was opened on a node.</summary>
    public class TreeNodeEditorInitializedEventArgs : EventArgs
    {
        public TreeNodeEditorInitializedEventArgs(RadTreeNode node, ITreeViewEditor editor)
        {
            Node = node;
            Editor = editor;
        }

        public RadTreeNode Node { get; }
        public ITreeViewEditor Editor { get; }
    }

    /// <summary>Editing of a node is about to start; it can be refused.</summary>
    public class TreeNodeEditingEventArgs : CancelEventArgs
    {
        public TreeNodeEditingEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }

    /// <summary>Editing of a node ended, with the new text kept or dropped.</summary>
    public class TreeNodeEditedEventArgs : EventArgs
    {
        public TreeNodeEditedEventArgs(RadTreeNode node, bool canceled)
        {
            Node = node;
            Canceled = canceled;
        }

        public RadTreeNode Node { get; }
        public bool Canceled { get; }
    }

    public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);
    public delegate void TreeNodeCheckedEventHandler(object sender, TreeNodeCheckedEventArgs e);
    public delegate void TreeViewContextMenuOpeningEventHandler(object sender, TreeViewContextMenuOpeningEventArgs e);
    public delegate void TreeNodeEditorInitializedEventHandler(object sender, TreeNodeEditorInitializedEventArgs e);
    public delegate void TreeNodeEditingEventHandler(object sender, TreeNodeEditingEventArgs e);
    public delegate void TreeNodeEditedEventHandler(object sender, TreeNodeEditedEventArgs e);
}
