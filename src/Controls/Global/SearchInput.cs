using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Controls.Global
{
    /// <summary>
    /// Search box of the listings: a text input with a search icon and a placeholder. Every change of the text,
    /// typed or cleared by code, raises <see cref="Control.Click"/>, on which the listings filter.
    /// </summary>
    public class SearchInput : UserControl
    {
        #region Private fields

        private readonly TextBox _input;
        private readonly Label _icon;
        private readonly Label _placeholder;

        #endregion

        #region Constructor

        public SearchInput()
        {
            _input = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
            _icon = new Label { Text = "\u2315", Dock = DockStyle.Right, Width = 20, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            _placeholder = new Label { ForeColor = Color.Gray, AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Cursor = Cursors.IBeam };

            _input.TextChanged += (sender, args) =>
            {
                _placeholder.Visible = _input.TextLength == 0;
                OnClick(EventArgs.Empty);
            };
            _icon.Click += (sender, args) => OnClick(EventArgs.Empty);
            _placeholder.Click += (sender, args) => _input.Focus();

            Controls.Add(_placeholder);
            Controls.Add(_input);
            Controls.Add(_icon);
            _placeholder.BringToFront();
        }

        #endregion

        #region Properties

        /// <summary>The text searched for; empty when nothing is typed.</summary>
        public string SearchValue => _input.Text;

        /// <summary>Text shown while the input is empty.</summary>
        public string Placeholder
        {
            get => _placeholder.Text;
            set => _placeholder.Text = value;
        }

        public Font InputFont
        {
            get => _input.Font;
            set => _input.Font = value;
        }

        public Font IconFont
        {
            get => _icon.Font;
            set => _icon.Font = value;
        }

        public Font PlaceholderFont
        {
            get => _placeholder.Font;
            set => _placeholder.Font = value;
        }

        #endregion

        #region Public methods

        /// <summary>Empties the input (which raises a search for everything).</summary>
        public void Clear()
        {
            _input.Clear();
        }

        #endregion
    }
}
