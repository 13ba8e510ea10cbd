// Stand-in for Telerik UI for WinForms: RadTreeNodeCollection, the child nodes of a tree or node.
// Adding a node links it to its parent (moving it out of any other collection); changes are shown
// by the tree.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Telerik.WinControls.UI
{
    /// <summary>The nodes under a tree or a node, in the order they were added.</summary>
    public class RadTreeNodeCollection : Collection<RadTreeNode>
    {
        private readonly RadTreeNode _ownerNode;
        private readonly RadTreeView _ownerTree;

        internal RadTreeNodeCollection(RadTreeNode owner) { _ownerNode = owner; }
        internal RadTreeNodeCollection(RadTreeView owner) { _ownerTree = owner; }

        /// <summary>The tree these nodes are shown in, or null.</summary>
        internal RadTreeView TreeView => _ownerTree ?? _ownerNode.TreeView;

        /// <summary>The first node with this <see cref="RadTreeNode.Name"/>, or null.</summary>
        public RadTreeNode this[string name] => this.FirstOrDefault(n => n.Name == name);

        public void AddRange(IEnumerable<RadTreeNode> nodes)
        {
            foreach (var node in nodes.ToList()) Add(node);
        }

        /// <summary>Shows the nodes again (sort order and layout).</summary>
        public void Refresh() => TreeView?.OnNodesChanged(true);

        protected override void InsertItem(int index, RadTreeNode item)
        {
            if (item.Owner == this)
            {
                int old = IndexOf(item);
                base.RemoveItem(old);
                if (old < index) index--;
            }
            else
            {
                item.Owner?.Remove(item);
            }

            base.InsertItem(index, item);
            item.Owner = this;
            item.Parent = _ownerNode;
            TreeView?.OnNodesChanged(true);
        }

        protected override void SetItem(int index, RadTreeNode item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            var tree = TreeView;
            base.RemoveItem(index);
            Detach(item, tree);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            var tree = TreeView;
            base.ClearItems();
            foreach (var item in items) Detach(item, tree);
        }

        private static void Detach(RadTreeNode item, RadTreeView tree)
        {
            item.Owner = null;
            item.Parent = null;
            tree?.OnNodeRemoved(item);
        }
    }
}
