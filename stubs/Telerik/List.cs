// Stand-in for Telerik UI for WinForms: the drop-down list (a WinForms ComboBox showing RadListDataItems,
// filled by hand or bound through DataSource/DisplayMember/ValueMember) and the checked drop-down list
// (a box showing the checked items, whose popup is a CheckedListBox).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public enum RadDropDownStyle { DropDown, DropDownList }

    #region Items

    /// <summary>An entry of a drop-down list.</summary>
    public class RadListDataItem
    {
        private string _text = string.Empty;

        public RadListDataItem() { }
        public RadListDataItem(string text) { _text = text ?? string.Empty; }
        public RadListDataItem(string text, object value) : this(text) { Value = value; }

        internal RadDropDownList Owner { get; set; }

        public string Text
        {
            get => _text;
            set { _text = value ?? string.Empty; Owner?.OnItemTextChanged(this); }
        }

        public object Value { get; set; }
        public object Tag { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        /// <summary>The data object this item was made from when the list is bound.</summary>
        public object DataBoundItem { get; internal set; }

        /// <summary>Whether this is the list's selected item; setting it selects it.</summary>
        public bool Selected
        {
            get => Owner != null && Owner.SelectedItem == this;
            set
            {
                if (Owner == null) return;
                if (value) Owner.SelectedItem = this;
                else if (Selected) Owner.SelectedIndex = -1;
            }
        }

        public override string ToString() => Text;
    }

    /// <summary>An entry with a check box.</summary>
    public class RadCheckedListDataItem : RadListDataItem
    {
        private bool _checked;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                (Owner as RadCheckedDropDownList)?.OnItemCheckedChanged(this);
            }
        }
    }

    /// <summary>The items of a drop-down list; changes show in the list at once.</summary>
    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly RadDropDownList _owner;

        internal RadListDataItemCollection(RadDropDownList owner) { _owner = owner; }

        public void AddRange(IEnumerable<RadListDataItem> items)
        {
            foreach (var i in items.ToList()) Add(i);
        }

        public RadListDataItem Add(string text)
        {
            var item = _owner.CreateItem();
            item.Text = text;
            Add(item);
            return item;
        }

        /// <summary>Whether an item with this text exists.</summary>
        public bool Contains(string text) => this.Any(i => i.Text == text);

        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.OnItemInserted(index, item);
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            var old = this[index];
            base.SetItem(index, item);
            old.Owner = null;
            item.Owner = _owner;
            _owner.OnItemRemoved(index, old);
            _owner.OnItemInserted(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var old = this[index];
            base.RemoveItem(index);
            old.Owner = null;
            _owner.OnItemRemoved(index, old);
        }

        protected override void ClearItems()
        {
            var old = this.ToList();
            base.ClearItems();
            foreach (var i in old) i.Owner = null;
            _owner.OnItemsCleared(old);
        }
    }

    /// <summary>The checked items, in the order they were checked. Clear() unchecks them all.</summary>
    public class CheckedItemsCollection : Collection<RadCheckedListDataItem>
    {
        internal void AddChecked(RadCheckedListDataItem item) { if (!Contains(item)) base.InsertItem(Count, item); }

        internal void RemoveUnchecked(RadCheckedListDataItem item)
        {
            var i = IndexOf(item);
            if (i >= 0) base.RemoveItem(i);
        }

        protected override void InsertItem(int index, RadCheckedListDataItem item) => item.Checked = true;
        protected override void RemoveItem(int index) => this[index].Checked = false;
        protected override void SetItem(int index, RadCheckedListDataItem item) { this[index].Checked = false; item.Checked = true; }

        protected override void ClearItems()
        {
            foreach (var item in this.ToList()) item.Checked = false;
        }
    }

    public class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem item) { Item = item; }
        public RadCheckedListDataItem Item { get; }
    }

    public delegate void RadCheckedListDataItemEventHandler(object sender, RadCheckedListDataItemEventArgs e);

    public class TextBlockFormattingEventArgs : EventArgs
    {
        public TextBlockFormattingEventArgs(ITextBlock textBlock) { TextBlock = textBlock; }
        public ITextBlock TextBlock { get; }
    }

    public delegate void TextBlockFormattingEventHandler(object sender, TextBlockFormattingEventArgs e);

    #endregion

    #region Elements

    public class RadDropDownListElement : LightVisualElement { public int ItemHeight { get; set; } = 18; }

    public class RadCheckedDropDownListElement : RadDropDownListElement
    {
        public RadCheckedDropDownListElement()
        {
            AutoCompleteEditableAreaElement = new AutoCompleteBoxElement();
            Children.Add(AutoCompleteEditableAreaElement);
        }

        public AutoCompleteBoxElement AutoCompleteEditableAreaElement { get; }
    }

    /// <summary>Editable area: child 0 is the text box; callers may add overlay elements after it.</summary>
    public class AutoCompleteBoxElement : LightVisualElement
    {
        public AutoCompleteBoxElement()
        {
            AutoCompleteTextBox = new RadTextBoxControlElement();
            AutoCompleteTextBox.ViewElement.Children.Add(new LightVisualElement());
            Children.Add(AutoCompleteTextBox);
        }

        public RadTextBoxControlElement AutoCompleteTextBox { get; }
    }

    #endregion

    #region Drop-down list

    /// <summary>Single-choice drop-down list.</summary>
    public class RadDropDownList : RadControl
    {
        private readonly ComboBox _combo;
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;
        private int _selectedIndex = -1;
        private RadDropDownStyle _dropDownStyle;

        public RadDropDownList() : this(true) { }

        internal RadDropDownList(bool withComboBox)
        {
            Items = new RadListDataItemCollection(this);
            DropDownListElement = withComboBox ? new RadDropDownListElement() : new RadCheckedDropDownListElement();
            RootElement.Children.Add(DropDownListElement);
            if (withComboBox)
            {
                _combo = new ComboBox { Dock = DockStyle.Fill, IntegralHeight = false };
                _combo.SelectedIndexChanged += (s, e) => RaiseSelectionChanged();
                _combo.TextChanged += (s, e) => OnTextChanged(e);
                _combo.KeyDown += (s, e) => OnKeyDown(e);
                _combo.KeyPress += (s, e) => OnKeyPress(e);
                Controls.Add(_combo);
            }
            Size = new Size(125, 20);
        }

        public RadListDataItemCollection Items { get; }
        public RadDropDownListElement DropDownListElement { get; }
        public event PositionChangedEventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>The shown text; setting the text of an item selects that item.</summary>
        public override string Text
        {
            get => _combo != null ? _combo.Text : base.Text;
            set
            {
                if (_combo == null) { base.Text = value; return; }
                var match = Items.FirstOrDefault(i => i.Text == value);
                if (match != null) SelectedItem = match;
                if (_combo.DropDownStyle != ComboBoxStyle.DropDownList) _combo.Text = value;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _combo?.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (_combo != null) _combo.BackColor = BackColor;
        }

        public RadDropDownStyle DropDownStyle
        {
            get => _dropDownStyle;
            set
            {
                _dropDownStyle = value;
                if (_combo != null) _combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public int SelectedIndex
        {
            get => _combo != null ? _combo.SelectedIndex : _selectedIndex;
            set
            {
                if (value < -1 || value >= Items.Count) return;
                if (_combo != null) { _combo.SelectedIndex = value; return; }
                if (_selectedIndex == value) return;
                _selectedIndex = value;
                RaiseSelectionChanged();
            }
        }

        public RadListDataItem SelectedItem
        {
            get { var i = SelectedIndex; return i >= 0 && i < Items.Count ? Items[i] : null; }
            set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }

        public object SelectedValue
        {
            get => SelectedItem?.Value;
            set => SelectedItem = Items.FirstOrDefault(i => Equals(i.Value, value));
        }

        /// <summary>A list of data objects; each becomes an item (text from DisplayMember, value from ValueMember).</summary>
        public object DataSource
        {
            get => _dataSource;
            set { _dataSource = value; Bind(); }
        }

        public string DisplayMember
        {
            get => _displayMember;
            set { _displayMember = value; if (_dataSource != null) Bind(); }
        }

        public string ValueMember
        {
            get => _valueMember;
            set { _valueMember = value; if (_dataSource != null) Bind(); }
        }

        internal virtual RadListDataItem CreateItem() => new RadListDataItem();

        private void Bind()
        {
            Items.Clear();
            var list = _dataSource is IListSource source ? source.GetList() : _dataSource as IEnumerable;
            if (list == null || list is string) return;
            foreach (var data in list)
            {
                var item = CreateItem();
                item.DataBoundItem = data;
                item.Text = Convert.ToString(Member(data, _displayMember) ?? data) ?? string.Empty;
                item.Value = Member(data, _valueMember) ?? data;
                Items.Add(item);
            }
            if (_combo != null && Items.Count > 0) SelectedIndex = 0;
        }

        /// <summary>Value of a named property of a data object, or null when there is no such property.</summary>
        private static object Member(object data, string name)
        {
            if (data == null || string.IsNullOrEmpty(name)) return null;
            return TypeDescriptor.GetProperties(data).Find(name, true)?.GetValue(data);
        }

        private void RaiseSelectionChanged()
        {
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        internal virtual void OnItemInserted(int index, RadListDataItem item) => _combo?.Items.Insert(index, item);

        internal virtual void OnItemRemoved(int index, RadListDataItem item)
        {
            if (_combo != null) { _combo.Items.RemoveAt(index); return; }
            if (_selectedIndex == index) SelectedIndex = -1;
            else if (_selectedIndex > index) _selectedIndex--;
        }

        internal virtual void OnItemsCleared(IList<RadListDataItem> old)
        {
            if (_combo != null) { _combo.Items.Clear(); return; }
            SelectedIndex = -1;
        }

        internal virtual void OnItemTextChanged(RadListDataItem item)
        {
            var i = Items.IndexOf(item);
            if (_combo != null && i >= 0) _combo.Items[i] = item;
            Invalidate();
        }
    }

    #endregion

    #region Checked drop-down list

    /// <summary>Multi-choice drop-down: shows the checked items; its popup lists every item with a check box.</summary>
    public class RadCheckedDropDownList : RadDropDownList
    {
        private ToolStripDropDown _dropDown;
        private CheckedListBox _list;

        public RadCheckedDropDownList() : base(false)
        {
            CheckedDropDownListElement = (RadCheckedDropDownListElement)DropDownListElement;
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public CheckedItemsCollection CheckedItems { get; } = new CheckedItemsCollection();
        public RadCheckedDropDownListElement CheckedDropDownListElement { get; }
        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;
        public event TextBlockFormattingEventHandler TextBlockFormatting;

        internal override RadListDataItem CreateItem() => new RadCheckedListDataItem();

        internal void OnItemCheckedChanged(RadCheckedListDataItem item)
        {
            if (item.Checked) CheckedItems.AddChecked(item); else CheckedItems.RemoveUnchecked(item);
            if (_list != null && _dropDown.Visible)
            {
                var i = Items.IndexOf(item);
                if (i >= 0 && _list.GetItemChecked(i) != item.Checked) _list.SetItemChecked(i, item.Checked);
            }
            UpdateTokens();
            ItemCheckedChanged?.Invoke(this, new RadCheckedListDataItemEventArgs(item));
            Invalidate();
        }

        internal override void OnItemInserted(int index, RadListDataItem item)
        {
            if (item is RadCheckedListDataItem c && c.Checked) { CheckedItems.AddChecked(c); UpdateTokens(); }
            Invalidate();
        }

        internal override void OnItemRemoved(int index, RadListDataItem item)
        {
            if (item is RadCheckedListDataItem c) { CheckedItems.RemoveUnchecked(c); UpdateTokens(); }
            Invalidate();
        }

        internal override void OnItemsCleared(IList<RadListDataItem> old)
        {
            foreach (var c in old.OfType<RadCheckedListDataItem>()) CheckedItems.RemoveUnchecked(c);
            UpdateTokens();
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        /// <summary>Makes one token element per checked item and lets the handlers format them.</summary>
        private void UpdateTokens()
        {
            var line = CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.ViewElement.Children[0];
            line.Children.Clear();
            foreach (var item in CheckedItems)
            {
                var token = new TokenizedTextBlockElement { Text = item.Text };
                line.Children.Add(token);
                TextBlockFormatting?.Invoke(this, new TextBlockFormattingEventArgs(token));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var area = CheckedDropDownListElement.AutoCompleteEditableAreaElement;
            var p = area.Padding;
            // Checked items are painted here as one line of text joined by "; " and cut with an
            // ellipsis, and the token elements built in UpdateTokens are not drawn. This differs
            // from Telerik, whose checked drop-down list shows each checked item as a separate
            // token block in its editable area.
            var r = new Rectangle(p.Left, p.Top, Width - 18 - p.Horizontal, Height - p.Vertical);
            if (area.AutoCompleteTextBox.ViewElement.Visibility == ElementVisibility.Visible)
            {
                var text = CheckedItems.Count > 0 ? string.Join("; ", CheckedItems.Select(c => c.Text)) : Text;
                TextRenderer.DrawText(e.Graphics, text, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
            // Overlay elements added by callers (for example an "N selected" tag) are drawn over the area.
            foreach (var overlay in area.Children.Skip(1).OfType<LightVisualElement>())
                overlay.Paint(e.Graphics, r, ForeColor, Font);
            ControlPaint.DrawComboButton(e.Graphics, new Rectangle(Width - 18, 0, 18, Height), Enabled ? ButtonState.Normal : ButtonState.Inactive);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_dropDown != null && _dropDown.Visible) _dropDown.Close(); else ShowDropDown();
        }

        /// <summary>Opens the list of all items with their check boxes.</summary>
        private void ShowDropDown()
        {
            if (_dropDown == null)
            {
                _list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
                _list.ItemCheck += (s, e) =>
                {
                    if (Items[e.Index] is RadCheckedListDataItem c) BeginInvoke((Action)(() => c.Checked = e.NewValue == CheckState.Checked));
                };
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                _dropDown.Items.Add(new ToolStripControlHost(_list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
            }
            _list.Items.Clear();
            foreach (var item in Items) _list.Items.Add(item, item is RadCheckedListDataItem c && c.Checked);
            var height = Math.Min(Math.Max(1, Items.Count) * (_list.ItemHeight + 2) + 4, 250);
            _dropDown.Items[0].Size = new Size(Width, height);
            _dropDown.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _dropDown?.Dispose();
            base.Dispose(disposing);
        }
    }

    #endregion
}
