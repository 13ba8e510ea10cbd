using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Controls.Scheduling.Reports
{
    /// <summary>
    /// One finished run of a scheduled report in the download list; a click on it asks for the
    /// run's file.
    /// </summary>
    public class ReportRunDownload : UserControl
    {
        #region Fields

        private Label _lblName;
        private Label _lblDate;
        private Label _lblDownload;

        #endregion

        #region Constructor

        /// <summary>
        /// The run time is shown as given (already in the schedule's time zone).
        /// </summary>
        public ReportRunDownload(Guid subscriptionId, Guid reportRunId, string reportName, DateTime? dequeuedOn)
        {
            SubscriptionId = subscriptionId;
            ReportRunId = reportRunId;
            InitializeComponent();

            Name = reportName;
            _lblName.Text = reportName;
            _lblDate.Text = dequeuedOn?.ToString("g") ?? string.Empty;
            // For example "Weekly cameras 2024-05-06 0800"; the caller puts the site name before it.
            ExportFileName = $"{reportName} {dequeuedOn:yyyy-MM-dd HHmm}".Trim();
        }

        #endregion

        #region Properties

        public Guid SubscriptionId { get; }

        public Guid ReportRunId { get; }

        /// <summary>
        /// File name offered when the run is saved, without extension.
        /// </summary>
        public string ExportFileName { get; }

        #endregion

        #region Private Methods

        private void OnPartClicked(object sender, EventArgs e) => OnClick(e);

        private void OnPartEntered(object sender, EventArgs e) => BackColor = Color.FromArgb(176, 221, 251);

        private void OnPartLeft(object sender, EventArgs e) => BackColor = Color.White;

        private void InitializeComponent()
        {
            _lblName = new Label();
            _lblDate = new Label();
            _lblDownload = new Label();
            SuspendLayout();

            _lblName.AutoEllipsis = true;
            _lblName.Dock = DockStyle.Top;
            _lblName.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            _lblName.Height = 18;
            _lblName.Name = "_lblName";
            _lblName.TextAlign = ContentAlignment.BottomLeft;

            _lblDate.Dock = DockStyle.Fill;
            _lblDate.Name = "_lblDate";
            _lblDate.TextAlign = ContentAlignment.MiddleLeft;

            _lblDownload.Dock = DockStyle.Right;
            _lblDownload.ForeColor = Color.DodgerBlue;
            _lblDownload.Name = "_lblDownload";
            _lblDownload.Text = "Download";
            _lblDownload.Width = 70;
            _lblDownload.TextAlign = ContentAlignment.MiddleRight;

            foreach (var part in new Control[] { _lblName, _lblDate, _lblDownload })
            {
                part.Click += OnPartClicked;
                part.MouseEnter += OnPartEntered;
                part.MouseLeave += OnPartLeft;
            }

            // The filling label goes first, so it takes the room the others leave.
            Controls.Add(_lblDate);
            Controls.Add(_lblDownload);
            Controls.Add(_lblName);
            BackColor = Color.White;
            Cursor = Cursors.Hand;
            Font = new Font("Segoe UI", 9F);
            Height = 40;
            Padding = new Padding(8, 0, 8, 0);
            ResumeLayout(false);
        }

        #endregion
    }
}
