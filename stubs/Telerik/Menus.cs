// Stand-in for Telerik UI for WinForms: menu items, the context menu (shown through a WinForms
// ContextMenuStrip built from the items at each opening) and the desktop alert (a small popup window).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    #region Menu items

    public class RadMenuItemBase : RadButtonItem
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
    }

    /// <summary>A menu entry; raises Click when chosen.</summary>
    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }

        public bool IsChecked { get; set; }
        public bool CheckOnClick { get; set; }
    }

    /// <summary>A line between menu entries.</summary>
    public class RadMenuSeparatorItem : RadMenuItemBase { }

    #endregion

    #region Context menu

    /// <summary>Context menu of <see cref="RadMenuItem"/>s.</summary>
    public class RadContextMenu : Component
    {
        private ContextMenuStrip _strip;

        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { container?.Add(this); }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        /// <summary>
        /// ThemeName is only stored and is never applied. The strip is always drawn in the plain
        /// WinForms style, whereas in Telerik the named theme sets the menu's look.
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>Shows the menu at a point of the control's client area.</summary>
        public void Show(Control control, Point location) => Build().Show(control, location);

        /// <summary>Shows the menu at a screen point.</summary>
        public void Show(Point location) => Build().Show(location);

        /// <summary>Builds the strip from the items as they are now (text, visibility, enabled, checked).</summary>
        private ContextMenuStrip Build()
        {
            _strip?.Dispose();
            _strip = new ContextMenuStrip();
            Fill(_strip.Items, Items);
            return _strip;
        }

        private static void Fill(ToolStripItemCollection target, IEnumerable<RadItem> items)
        {
            foreach (var item in items)
            {
                // Every item whose Visibility is not Visible is skipped, so Hidden and Collapsed
                // items both disappear from the menu. In Telerik a Hidden element is only not
                // drawn and still keeps its place in the layout; only Collapsed removes it.
                if (item.Visibility != ElementVisibility.Visible) continue;
                if (item is RadMenuSeparatorItem)
                {
                    target.Add(new ToolStripSeparator());
                    continue;
                }
                var menuItem = item as RadMenuItem;
                var entry = new ToolStripMenuItem(item.Text) { Name = item.Name, Enabled = item.Enabled };
                if (menuItem != null)
                {
                    entry.Checked = menuItem.IsChecked;
                    entry.Image = menuItem.Image;
                    Fill(entry.DropDownItems, menuItem.Items);
                }
                entry.Click += (s, e) =>
                {
                    if (menuItem != null && menuItem.CheckOnClick) menuItem.IsChecked = !menuItem.IsChecked;
                    item.PerformClick();
                };
                target.Add(entry);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _strip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Links context menus to controls; nothing to do in the stand-in.</summary>
    public class RadContextMenuManager : Component { }

    #endregion

    #region Desktop alert

    public enum FadeAnimationType { None, FadeIn, FadeOut }

    /// <summary>A small window shown at the bottom right of the screen with a caption, a text and buttons.</summary>
    public class RadDesktopAlert : Component
    {
        private Form _popup;

        public RadDesktopAlert() { }
        public RadDesktopAlert(IContainer container) { container?.Add(this); }

        public string CaptionText { get; set; }
        public string ContentText { get; set; }
        public Image ContentImage { get; set; }
        public RadItemCollection ButtonItems { get; } = new RadItemCollection();
        /// <summary>
        /// FadeAnimationType, PopupAnimation, ShowOptionsButton and ShowPinButton are stored but
        /// never read by Show. In this stub the window therefore opens and closes without animation
        /// and has no options or pin button, unlike Telerik, where these settings fade or slide the
        /// alert and add those buttons.
        /// </summary>
        public FadeAnimationType FadeAnimationType { get; set; }
        public float Opacity { get; set; } = 1f;
        public bool PopupAnimation { get; set; }
        public bool ShowOptionsButton { get; set; }
        public bool ShowPinButton { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool AutoClose { get; set; } = true;

        /// <summary>Seconds before the alert closes by itself.</summary>
        public int AutoCloseDelay { get; set; } = 10;
        /// <summary>
        /// ThemeName is stored but ignored. The window always uses fixed white, gray and
        /// bold-caption styling rather than a Telerik theme.
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>Opens the alert window (closing one still open).</summary>
        public void Show()
        {
            Hide();
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(330, 110),
                BackColor = Color.White,
                Opacity = Math.Max(0.1, Math.Min(1.0, Opacity)),
                Padding = new Padding(8),
            };
            var caption = new Label { Text = CaptionText, Dock = DockStyle.Top, Height = 22, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            var content = new Label { Text = ElementPainter.PlainText(ContentText) ?? ContentText, Dock = DockStyle.Fill, Image = ContentImage, ImageAlign = ContentAlignment.MiddleLeft };
            if (ContentImage != null) content.Padding = new Padding(ContentImage.Width + 4, 0, 0, 0);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28, FlowDirection = FlowDirection.RightToLeft };
            foreach (var item in ButtonItems)
            {
                var button = new Button { Text = item.Text, AutoSize = true, FlatStyle = FlatStyle.Flat, Image = (item as LightVisualElement)?.Image };
                button.Click += (s, e) => item.PerformClick();
                buttons.Controls.Add(button);
            }
            form.Controls.Add(content);
            form.Controls.Add(buttons);
            form.Controls.Add(caption);
            if (ShowCloseButton)
            {
                var close = new Label { Text = "\u00d7", AutoSize = true, Cursor = Cursors.Hand, Location = new Point(form.Width - 20, 2) };
                close.Click += (s, e) => Hide();
                form.Controls.Add(close);
                close.BringToFront();
            }
            form.Paint += (s, e) => ControlPaint.DrawBorder(e.Graphics, form.ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            if (AutoClose)
            {
                var timer = new Timer { Interval = Math.Max(1, AutoCloseDelay) * 1000 };
                timer.Tick += (s, e) => { timer.Dispose(); if (_popup == form) Hide(); };
                form.FormClosed += (s, e) => timer.Dispose();
                timer.Start();
            }
            _popup = form;
            form.Show();
        }

        /// <summary>Closes the alert window if it is open.</summary>
        public void Hide()
        {
            var form = _popup;
            _popup = null;
            if (form != null && !form.IsDisposed) form.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Hide();
            base.Dispose(disposing);
        }
    }

    #endregion
}
