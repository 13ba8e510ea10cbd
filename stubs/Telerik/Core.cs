// Stand-in for Telerik UI for WinForms: the element model (Telerik.WinControls), primitives, enums,
// themes and the shared control base. Elements are property bags with a parent/child tree, local
// property values that can be reset, and a simple measure pass; written from the project's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>Identifies a value kept in an element's local value store.</summary>
    public class RadProperty
    {
        public RadProperty(string name, object defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }

        public string Name { get; }
        public object DefaultValue { get; }
        public override string ToString() => Name;
    }

    /// <summary>Object with local property values that can be set and reset.</summary>
    public class RadObject
    {
        private readonly Dictionary<RadProperty, object> _localValues = new Dictionary<RadProperty, object>();
        private int _suspendNotifications;

        public object GetValue(RadProperty p) => _localValues.TryGetValue(p, out var v) ? v : p.DefaultValue;

        public void SetValue(RadProperty p, object v)
        {
            _localValues[p] = v;
            NotifyPropertyChanged(p);
        }

        public ValueUpdateResult ResetValue(RadProperty p) => ResetValue(p, ValueResetFlags.Local);

        /// <summary>Clears the local value so the default shows again.</summary>
        public ValueUpdateResult ResetValue(RadProperty p, ValueResetFlags f)
        {
            if (!_localValues.Remove(p)) return ValueUpdateResult.NotUpdated;
            NotifyPropertyChanged(p);
            return ValueUpdateResult.UpdatedChanged;
        }

        protected virtual Type ThemeEffectiveType => GetType();

        public void SuspendPropertyNotifications() => _suspendNotifications++;

        public void ResumePropertyNotifications()
        {
            if (_suspendNotifications > 0) _suspendNotifications--;
        }

        protected bool PropertyNotificationsSuspended => _suspendNotifications > 0;

        private void NotifyPropertyChanged(RadProperty p)
        {
            if (_suspendNotifications == 0) OnPropertyChanged(p);
        }

        /// <summary>Called after a local value was set or reset.</summary>
        protected virtual void OnPropertyChanged(RadProperty p) { }
    }

    /// <summary>Children of an element; adding sets the child's parent.</summary>
    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement _owner;

        public RadElementCollection() { }
        public RadElementCollection(RadElement owner) { _owner = owner; }

        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            if (_owner != null) item.SetParent(_owner);
        }

        protected override void SetItem(int index, RadElement item)
        {
            if (_owner != null) this[index].SetParent(null);
            base.SetItem(index, item);
            if (_owner != null) item.SetParent(_owner);
        }

        protected override void RemoveItem(int index)
        {
            if (_owner != null) this[index].SetParent(null);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            if (_owner != null) foreach (var e in this) e.SetParent(null);
            base.ClearItems();
        }
    }

    /// <summary>A list of items (menu entries, buttons).</summary>
    public class RadItemCollection : Collection<RadItem>
    {
        public void AddRange(params RadItem[] items)
        {
            foreach (var i in items) Add(i);
        }

        /// <summary>Raised after the list changed.</summary>
        public event EventHandler Changed;

        protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, RadItem item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Items owned by a menu or menu item.</summary>
    public class RadItemOwnerCollection : RadItemCollection { }

    /// <summary>Shape of an element's outline (kept, not drawn).</summary>
    public class ElementShape { }

    /// <summary>Base of every element: layout values, visibility and the child tree.</summary>
    public class RadElement : RadObject
    {
        private ElementVisibility _visibility;
        private bool _enabled = true;

        public RadElement()
        {
            Children = new RadElementCollection(this);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public Size Size { get; set; }
        public Point Location { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public bool AutoSize { get; set; } = true;
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public SizeF DesiredSize { get; private set; }
        public SizeF PositionOffset { get; set; }
        public int ZIndex { get; set; }
        public bool CanFocus { get; set; }
        public RadFitToSizeMode FitToSizeMode { get; set; }
        public ElementShape Shape { get; set; }
        public bool EnableElementShadow { get; set; }
        public RadElementCollection Children { get; }
        public RadElement Parent { get; private set; }

        public ElementVisibility Visibility
        {
            get => _visibility;
            set { if (_visibility == value) return; _visibility = value; Invalidate(); }
        }

        public bool Enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; Invalidate(); }
        }

        /// <summary>Control that hosts the tree this element belongs to, if any.</summary>
        public Control ElementTreeControl
        {
            get
            {
                var e = this;
                while (e.Parent != null) e = e.Parent;
                return (e as RootRadElement)?.Control;
            }
        }

        internal void SetParent(RadElement parent) => Parent = parent;

        public RadElement GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

        /// <summary>Computes <see cref="DesiredSize"/> for the space given.</summary>
        public void Measure(SizeF available)
        {
            var s = Visibility == ElementVisibility.Collapsed ? SizeF.Empty : MeasureOverride(available);
            if (!AutoSize && !Size.IsEmpty) s = Size;
            s = new SizeF(Math.Max(s.Width, MinSize.Width), Math.Max(s.Height, MinSize.Height));
            if (MaxSize.Width > 0) s.Width = Math.Min(s.Width, MaxSize.Width);
            if (MaxSize.Height > 0) s.Height = Math.Min(s.Height, MaxSize.Height);
            DesiredSize = s;
        }

        /// <summary>Default measure: the largest child plus padding.</summary>
        protected virtual SizeF MeasureOverride(SizeF availableSize)
        {
            float w = 0, h = 0;
            foreach (var c in Children)
            {
                c.Measure(availableSize);
                w = Math.Max(w, c.DesiredSize.Width);
                h = Math.Max(h, c.DesiredSize.Height);
            }
            return new SizeF(w + Padding.Horizontal, h + Padding.Vertical);
        }

        /// <summary>Asks the hosting control to repaint.</summary>
        public void Invalidate() => ElementTreeControl?.Invalidate();

        protected override void OnPropertyChanged(RadProperty p) => Invalidate();
    }

    /// <summary>Element with colours and font.</summary>
    public class VisualElement : RadElement
    {
        public static RadProperty BackColorProperty = new RadProperty("BackColor", Color.Empty);
        public static RadProperty ForeColorProperty = new RadProperty("ForeColor", Color.Empty);
        public static RadProperty FontProperty = new RadProperty("Font", null);

        public Color BackColor { get => (Color)GetValue(BackColorProperty); set => SetValue(BackColorProperty, value); }
        public Color ForeColor { get => (Color)GetValue(ForeColorProperty); set => SetValue(ForeColorProperty, value); }
        public Font Font { get => (Font)GetValue(FontProperty); set => SetValue(FontProperty, value); }
        public SmoothingMode SmoothingMode { get; set; }
        public float Opacity { get; set; } = 1f;
    }

    /// <summary>Element with text that can be clicked.</summary>
    public class RadItem : VisualElement
    {
        private string _text = string.Empty;

        /// <summary>When set, the text is the hosting control's text.</summary>
        internal Control TextOwner { get; set; }

        public string Text
        {
            get => TextOwner != null ? TextOwner.Text : _text;
            set
            {
                if (TextOwner != null) { TextOwner.Text = value; return; }
                if (_text == value) return;
                _text = value ?? string.Empty;
                OnTextChanged();
            }
        }

        public event EventHandler Click;

        protected virtual void OnTextChanged() => Invalidate();

        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);

        /// <summary>Raises <see cref="Click"/>.</summary>
        public void PerformClick() => OnClick(EventArgs.Empty);
    }

    /// <summary>Root of a control's element tree.</summary>
    public class RootRadElement : RadElement
    {
        public RootRadElement() { }
        public RootRadElement(Control control) { Control = control; }

        /// <summary>The control hosting this tree.</summary>
        public Control Control { get; }
        public Color ShadowColor { get; set; }
        public int ShadowDepth { get; set; }
        public bool UseDefaultDisabledPaint { get; set; }
    }

    /// <summary>Base of the stand-in controls that are not built on a specific WinForms control.</summary>
    public class RadControl : Control, ISupportInitialize
    {
        public RadControl()
        {
            RootElement = new RootRadElement(this);
            DoubleBuffered = true;
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        public bool EnableAnalytics { get; set; }
        public bool EnableGestures { get; set; }
        public bool ShowItemToolTips { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }
    public enum ValueResetFlags { None, Local }
    public enum ValueUpdateResult { NotUpdated, Updated, Canceled, UpdatedChanged }
    public enum RadFitToSizeMode { FitToParentBounds, FitToParentContent, FitToParentPadding }
    public enum GradientStyles { Solid, Linear }
    public enum DisplayStyle { None, Text, Image, ImageAndText }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>Border of an element (values kept; a few are painted by the controls).</summary>
    public class BorderPrimitive : VisualElement
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public float Width { get; set; } = 1f;
        public float LeftWidth { get; set; }
        public float TopWidth { get; set; }
        public float RightWidth { get; set; }
        public float BottomWidth { get; set; }
        public Color LeftColor { get; set; }
        public Color TopColor { get; set; }
        public Color RightColor { get; set; }
        public Color BottomColor { get; set; }
        public Color InnerColor { get; set; }
        public Color LeftShadowColor { get; set; }
    }

    /// <summary>Background fill of an element.</summary>
    public class FillPrimitive : VisualElement
    {
        public int NumberOfColors { get; set; }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>Theme component; the stand-in draws nothing of its own for themes.</summary>
    public class Office2013LightTheme : Component { }

    /// <summary>Theme component; the stand-in draws nothing of its own for themes.</summary>
    public class Windows8Theme : Component { }
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

// Namespaces the project imports without using anything from them.
namespace Telerik.WinControls.UI.Localization { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.GridView { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.ChartView { internal static class NamespaceMarker { } }
