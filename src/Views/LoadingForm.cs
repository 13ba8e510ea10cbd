using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Small borderless window shown by LoadingHelper while work runs in the background: a title,
    /// a status line, a progress bar (moving, or a percentage) and, when the work may be left
    /// running, a Close button.
    /// </summary>
    public class LoadingForm : Form
    {
        #region Fields

        private Label _titleLabel;
        private Label _statusLabel;
        private ProgressBar _progressBar;
        private Button _closeButton;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the window; showAsProgress shows a 0-100 bar set by SetProgress instead of a
        /// moving one.
        /// </summary>
        public LoadingForm(string title, string message, bool cancellable, bool showAsProgress)
        {
            InitializeComponent();
            _titleLabel.Text = string.IsNullOrEmpty(title) ? "Please wait" : title;
            _statusLabel.Text = message ?? string.Empty;
            _closeButton.Visible = cancellable;
            _progressBar.Style = showAsProgress ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
        }

        #endregion

        #region Public Methods

        /// <summary>Replaces the title and status line (a null leaves that text as it is).</summary>
        public void SetText(string title, string message)
        {
            if (title != null) _titleLabel.Text = title;
            if (message != null) _statusLabel.Text = message;
        }

        /// <summary>Sets the status line.</summary>
        public void SetStatus(string status)
        {
            _statusLabel.Text = status ?? string.Empty;
        }

        /// <summary>Sets the bar to a percentage, clamped to 0-100.</summary>
        public void SetProgress(int value)
        {
            _progressBar.Style = ProgressBarStyle.Continuous;
            _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, value));
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            _titleLabel = new Label();
            _statusLabel = new Label();
            _progressBar = new ProgressBar();
            _closeButton = new Button();
            SuspendLayout();

            _titleLabel.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            _titleLabel.ForeColor = Color.FromArgb(46, 46, 46);
            _titleLabel.Location = new Point(16, 12);
            _titleLabel.Size = new Size(348, 24);
            _titleLabel.AutoEllipsis = true;

            _statusLabel.Font = new Font("Segoe UI", 9.75F);
            _statusLabel.ForeColor = Color.FromArgb(46, 46, 46);
            _statusLabel.Location = new Point(16, 40);
            _statusLabel.Size = new Size(348, 40);
            _statusLabel.AutoEllipsis = true;

            _progressBar.Location = new Point(16, 86);
            _progressBar.Size = new Size(348, 14);
            _progressBar.Minimum = 0;
            _progressBar.Maximum = 100;
            _progressBar.MarqueeAnimationSpeed = 30;

            _closeButton.Text = "Close";
            _closeButton.FlatStyle = FlatStyle.Flat;
            _closeButton.FlatAppearance.BorderColor = Color.Gainsboro;
            _closeButton.Location = new Point(284, 108);
            _closeButton.Size = new Size(80, 26);
            _closeButton.Click += (sender, e) => Close();

            BackColor = Color.White;
            ClientSize = new Size(380, 144);
            Controls.Add(_titleLabel);
            Controls.Add(_statusLabel);
            Controls.Add(_progressBar);
            Controls.Add(_closeButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = string.Empty;
            ResumeLayout(false);
        }

        #endregion
    }
}
