// Stand-in for Telerik UI for WinForms: the tabbed form. RadTabbedFormControl draws a strip of tab
// headers (pinned first tab, close buttons, a new-tab button, drag to reorder, items at the right) above
// the selected tab; each tab is a Panel holding the caller's controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    /// <summary>Form whose content is a <see cref="RadTabbedFormControl"/>.</summary>
    public class RadTabbedForm : Form
    {
        /// <summary>
        /// Nothing reads AllowAero, so the form keeps the ordinary WinForms frame whatever its
        /// value. In Telerik this property decides whether the tabbed form is drawn with Aero
        /// effects.
        /// </summary>
        public bool AllowAero { get; set; }
    }

    /// <summary>Tab strip with the selected tab's content below it.</summary>
    public class RadTabbedFormControl : RadControl
    {
        private const int StripHeight = 30;
        private const int CloseSize = 14;
        private readonly List<Rectangle> _headers = new List<Rectangle>();
        private readonly List<Rectangle> _rightItemBounds = new List<Rectangle>();
        private Rectangle _newTabButton;
        private RadTabbedFormControlTab _selectedTab;
        private bool _showNewTabButton = true;
        private bool _showTabCloseButton = true;
        private RadTabbedFormControlTab _dragged;

        public RadTabbedFormControl()
        {
            Tabs = new RadTabbedFormControlTabCollection(this);
            RightItems.Changed += (s, e) => Invalidate();
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(21, 82, 137);
        }

        public RadTabbedFormControlTabCollection Tabs { get; }

        /// <summary>Items (buttons) drawn at the right end of the strip; a click raises the item's Click.</summary>
        public RadItemCollection RightItems { get; } = new RadItemCollection();

        public bool ShowNewTabButton { get => _showNewTabButton; set { _showNewTabButton = value; Invalidate(); } }
        public bool ShowTabCloseButton { get => _showTabCloseButton; set { _showTabCloseButton = value; Invalidate(); } }

        public event EventHandler<RadTabbedFormControlEventArgs> TabAdded;
        public event EventHandler<RadTabbedFormControlCancelEventArgs> TabRemoving;
        public event EventHandler<RadTabbedFormControlEventArgs> TabRemoved;

        /// <summary>Before another tab is selected; can be cancelled.</summary>
        public event EventHandler<RadTabbedFormControlCancelEventArgs> SelectedTabChanging;
        public event EventHandler<RadTabbedFormControlEventArgs> SelectedTabChanged;

        /// <summary>A dragged tab is dropped; TargetItem is the header under the mouse (null when none).</summary>
        public event EventHandler<RadTabbedFormControlItemDroppingEventArgs> ItemDropping;

        public RadTabbedFormControlTab SelectedTab
        {
            get => _selectedTab;
            set
            {
                if (value == _selectedTab || (value != null && !Tabs.Contains(value))) return;
                var args = new RadTabbedFormControlCancelEventArgs(value);
                SelectedTabChanging?.Invoke(this, args);
                if (args.Cancel) return;
                var old = _selectedTab;
                _selectedTab = value;
                if (value != null)
                {
                    value.Visible = true;
                    value.BringToFront();
                }
                if (old != null && old != value) old.Visible = false;
                Invalidate();
                SelectedTabChanged?.Invoke(this, new RadTabbedFormControlEventArgs(_selectedTab));
            }
        }

        #region Collection callbacks

        internal void OnTabInserted(RadTabbedFormControlTab tab)
        {
            tab.Owner = this;
            tab.Visible = false;
            tab.Bounds = ContentBounds;
            tab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(tab);
            Invalidate();
            TabAdded?.Invoke(this, new RadTabbedFormControlEventArgs(tab));
            if (_selectedTab == null) SelectedTab = tab;
        }

        /// <summary>Asks TabRemoving; false when a handler cancelled.</summary>
        internal bool CanRemove(RadTabbedFormControlTab tab)
        {
            var args = new RadTabbedFormControlCancelEventArgs(tab);
            TabRemoving?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>Detaches a removed tab; when it was selected, selects its left neighbour (none while clearing).</summary>
        internal void OnTabRemoved(RadTabbedFormControlTab tab, int index, bool selectNeighbour)
        {
            tab.Owner = null;
            Controls.Remove(tab);
            if (_selectedTab == tab)
            {
                _selectedTab = null;
                if (selectNeighbour && Tabs.Count > 0) SelectedTab = Tabs[Math.Max(0, Math.Min(index - 1, Tabs.Count - 1))];
                else SelectedTabChanged?.Invoke(this, new RadTabbedFormControlEventArgs(null));
            }
            Invalidate();
            TabRemoved?.Invoke(this, new RadTabbedFormControlEventArgs(tab));
        }

        #endregion

        #region Layout and painting

        private Rectangle ContentBounds => new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight));

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (var tab in Tabs) tab.Bounds = ContentBounds;
        }

        private void LayoutStrip(Graphics g)
        {
            _headers.Clear();
            _rightItemBounds.Clear();
            var right = Width - 4;
            foreach (var item in RightItems)
            {
                var w = TextRenderer.MeasureText(g, item.Text, Font).Width + 12;
                right -= w;
                _rightItemBounds.Insert(0, new Rectangle(right, 4, w, StripHeight - 8));
            }
            var x = 4;
            foreach (var tab in Tabs)
            {
                var w = Math.Min(220, TextRenderer.MeasureText(g, tab.Text, Font).Width + 20 + (HasCloseButton(tab) ? CloseSize + 6 : 0));
                _headers.Add(new Rectangle(x, 4, w, StripHeight - 4));
                x += w + 2;
            }
            _newTabButton = ShowNewTabButton ? new Rectangle(x + 2, 7, 22, StripHeight - 12) : Rectangle.Empty;
        }

        private bool HasCloseButton(RadTabbedFormControlTab tab) =>
            ShowTabCloseButton && !tab.Item.IsPinned && tab.Item.CloseButton.Visibility == ElementVisibility.Visible;

        private Rectangle CloseBounds(Rectangle header) =>
            new Rectangle(header.Right - CloseSize - 6, header.Y + (header.Height - CloseSize) / 2, CloseSize, CloseSize);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            LayoutStrip(g);
            for (var i = 0; i < Tabs.Count; i++)
            {
                var tab = Tabs[i];
                var r = _headers[i];
                var selected = tab == _selectedTab;
                using (var b = new SolidBrush(selected ? Color.White : Color.FromArgb(60, 110, 160)))
                    g.FillRectangle(b, r);
                var textRect = new Rectangle(r.X + 8, r.Y, r.Width - 12 - (HasCloseButton(tab) ? CloseSize + 6 : 0), r.Height);
                TextRenderer.DrawText(g, tab.Text, Font, textRect, selected ? Color.Black : Color.White,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                if (HasCloseButton(tab))
                    TextRenderer.DrawText(g, "\u00d7", Font, CloseBounds(r), selected ? Color.Black : Color.White,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (!_newTabButton.IsEmpty)
                TextRenderer.DrawText(g, "+", new Font(Font.FontFamily, 12f), _newTabButton, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            for (var i = 0; i < RightItems.Count; i++)
                TextRenderer.DrawText(g, RightItems[i].Text, Font, _rightItemBounds[i], Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        private int HeaderAt(Point p) => _headers.FindIndex(h => h.Contains(p));

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            var i = HeaderAt(e.Location);
            if (i < 0 || i >= Tabs.Count) return;
            var tab = Tabs[i];
            if (HasCloseButton(tab) && CloseBounds(_headers[i]).Contains(e.Location)) return;
            SelectedTab = tab;
            _dragged = tab.Item.AllowDrag && !tab.Item.IsPinned ? tab : null;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var dragged = _dragged;
            _dragged = null;
            if (e.Button != MouseButtons.Left) return;
            var i = HeaderAt(e.Location);
            if (dragged != null && (i < 0 || Tabs[i] != dragged))
            {
                DropTab(dragged, i < 0 ? null : Tabs[i]);
                return;
            }
            if (i >= 0 && i < Tabs.Count && HasCloseButton(Tabs[i]) && CloseBounds(_headers[i]).Contains(e.Location))
            {
                Tabs.Remove(Tabs[i]);
                return;
            }
            if (_newTabButton.Contains(e.Location))
            {
                var tab = new RadTabbedFormControlTab("New Tab");
                Tabs.Add(tab);
                SelectedTab = tab;
                return;
            }
            var item = _rightItemBounds.FindIndex(r => r.Contains(e.Location));
            if (item >= 0) RightItems[item].PerformClick();
        }

        /// <summary>Moves a dragged tab to the place of the target, unless TabDropping cancels.</summary>
        private void DropTab(RadTabbedFormControlTab dragged, RadTabbedFormControlTab target)
        {
            var args = new RadTabbedFormControlItemDroppingEventArgs(target?.Item, dragged.Item);
            ItemDropping?.Invoke(this, args);
            if (args.Cancel || target == null || target.Item.IsPinned) return;
            Tabs.Move(Tabs.IndexOf(dragged), Tabs.IndexOf(target));
            Invalidate();
        }

        #endregion
    }

    /// <summary>The tabs of a <see cref="RadTabbedFormControl"/>; removal asks TabRemoving first.</summary>
    public class RadTabbedFormControlTabCollection : Collection<RadTabbedFormControlTab>
    {
        private readonly RadTabbedFormControl _owner;

        internal RadTabbedFormControlTabCollection(RadTabbedFormControl owner) { _owner = owner; }

        protected override void InsertItem(int index, RadTabbedFormControlTab item)
        {
            base.InsertItem(index, item);
            _owner.OnTabInserted(item);
        }

        protected override void RemoveItem(int index) => Remove(index, true);

        private void Remove(int index, bool selectNeighbour)
        {
            var tab = this[index];
            if (!_owner.CanRemove(tab)) return;
            index = IndexOf(tab);
            if (index < 0) return;
            base.RemoveItem(index);
            _owner.OnTabRemoved(tab, index, selectNeighbour);
        }

        protected override void SetItem(int index, RadTabbedFormControlTab item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            for (var i = Count - 1; i >= 0; i--) Remove(i, false);
        }

        internal void Move(int from, int to)
        {
            var tab = this[from];
            Items.RemoveAt(from);
            Items.Insert(to, tab);
        }
    }

    /// <summary>One tab: a panel for the caller's controls, with its header item.</summary>
    public class RadTabbedFormControlTab : Panel
    {
        public RadTabbedFormControlTab()
        {
            Item = new RadTabbedFormControlItem { TextOwner = this };
            BackColor = Color.White;
        }

        public RadTabbedFormControlTab(string text) : this() { Text = text; }

        internal RadTabbedFormControl Owner { get; set; }
        public RadTabbedFormControlItem Item { get; }

        [Browsable(true)]
        public override string Text { get => base.Text; set => base.Text = value; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Owner?.Invalidate();
        }
    }

    /// <summary>Header of a tab.</summary>
    public class RadTabbedFormControlItem : LightVisualElement
    {
        public bool IsPinned { get; set; }
        public bool AllowDrag { get; set; } = true;
        public RadButtonElement CloseButton { get; } = new RadButtonElement();
    }

    public class RadTabbedFormControlEventArgs : EventArgs
    {
        public RadTabbedFormControlEventArgs(RadTabbedFormControlTab tab) { Tab = tab; }
        public RadTabbedFormControlTab Tab { get; }
    }

    public class RadTabbedFormControlCancelEventArgs : CancelEventArgs
    {
        public RadTabbedFormControlCancelEventArgs(RadTabbedFormControlTab tab) { Tab = tab; }
        public RadTabbedFormControlTab Tab { get; }
    }

    public class RadTabbedFormControlItemDroppingEventArgs : CancelEventArgs
    {
        public RadTabbedFormControlItemDroppingEventArgs(RadTabbedFormControlItem targetItem, RadTabbedFormControlItem draggedItem)
        {
            TargetItem = targetItem;
            DraggedItem = draggedItem;
        }

        public RadTabbedFormControlItem TargetItem { get; }
        public RadTabbedFormControlItem DraggedItem { get; }
    }
}
