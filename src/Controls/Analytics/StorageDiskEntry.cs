/*
 * A WinForms user control that shows one server disk as a name, size texts and a two-part bar
 * coloured by how much space is free. Initialize only stores the disk detail and display flags and
 * clears Initialized. Populate then does the one-time layout of labels and height, and on every
 * call refreshes texts, bar geometry and colour. The two RefreshData overloads either swap in new
 * disk data or change the server-name, archive and divider display, then call Populate. Once
 * Initialized is set, SizeChanged recomputes the bar from the panel width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.Dashboard;
using ManagementToolbox.Providers.Utils;

namespace ManagementToolbox.Controls.Analytics
{


    public class StorageDiskEntry : UserControl
    {
        protected static readonly ILog Logger = LogManager.GetLogger( A.StringPool.Get( 155016 ) );

        private ServerDiskDetail _serverDiskDetail;
        private bool _showServerName;
        private bool _showArchive;
        private int _limitThreshold;
        private bool _showDivider;
        private int _initialMinFree;
        /// <summary>
        /// Height recorded after the 12 px growth for a long disk name; -1 means no growth has
        /// happened yet, so the first long name always adds height.
        /// </summary>
        private int _expandedHeight = -1;
        private Guid _siteId;

        #region public fields

        public bool Initialized;
        public bool IsVisible;
        public bool IsArchive;
        public bool IsLive;
        /// <summary>
        /// Must be set before the first Populate, which matches it case-insensitively against the
        /// site's server Ids; with no match the server name label gets null text.
        /// </summary>
        public string ServerId;
        /// <summary>
        /// Receives the minFree passed to Initialize, while PercentFreeLocal takes the disk's own
        /// PercentFree.
        /// </summary>
        public double PercentFree;
        public double PercentFreeLocal;
        public int OrderIndex;

        #endregion

        public StorageDiskEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing Initialized makes the next Populate rerun its one-time layout block with these
        /// flags; threshold is the free-percent limit below which the bar turns red.
        /// </summary>
        public void Initialize( Guid siteId, ServerDiskDetail serverDiskDetail, bool showServerName, bool showArchive, bool showDivider, double minFree, int threshold = 25 )
        {
            _siteId = siteId;
            _serverDiskDetail = serverDiskDetail;
            _showServerName = showServerName;
            _showArchive = showArchive;
            _showDivider = showDivider;
            _limitThreshold = threshold;

            PercentFree = minFree;
            PercentFreeLocal = serverDiskDetail.PercentFree;
            Initialized = false;
        }

        /// <summary>
        /// Keeps the current layout and flags and only redraws texts, bar and colour from the new
        /// detail.
        /// </summary>
        public void RefreshData( IDashboardViewController dashboardViewManager, ServerDiskDetail serverDiskDetail, int threshold )
        {
            _serverDiskDetail = serverDiskDetail;
            _limitThreshold = threshold;
            Populate( dashboardViewManager );
        }

        /// <summary>
        /// The local showArchive may be set to true inside the delegate; Invoke waits for the
        /// delegate to finish, so the height chosen below sees that change. IsArchive here is the
        /// value from the last Populate.
        /// </summary>
        public void RefreshData( IDashboardViewController dashboardViewManager, int threshold, bool showServerName, bool showDivider )
        {
            _limitThreshold = threshold;
            bool showArchive = _showArchive;

            _lblServerName.Invoke( (MethodInvoker)delegate
            {
                _lblUsedSpaceWarning.Visible = false;
                _lblServerName.Visible = showServerName;

                if ( _showArchive != IsArchive && showServerName )
                {
                    showArchive = true;
                    _lblArchiveLabel.Visible = true;
                }
                else
                {
                    _lblArchiveLabel.Visible = _showArchive;
                }

                _lblDividerV.Visible = showDivider;
                _lblDividerV.SendToBack();
            } );

            if ( showServerName )
            {
                _lblServerName.BringToFront();
                _pnlDisk.BringToFront();
                // With the server name shown the height is 54 with the archive label and 38
                // without.
                Height = ( showArchive ) ? _heightServerArchive : _heightServerNoArchive;
            }
            else
            {
                // Without the server name the height is 38 with the archive label and 30 without.
                Height = ( showArchive ) ? _heightNoServerArchive : _heightNoServerNoArchive;
            }

            Populate( dashboardViewManager );
        }


        public void Populate( IDashboardViewController dashboardViewManager )
        {
            IsArchive = _serverDiskDetail.IsArchive;
            IsLive = _serverDiskDetail.IsLiveDisk;

            // Runs only on the first call after Initialize; later calls skip straight to the disk
            // texts and bar.
            if ( !Initialized )
            {
                _lblEmptySpace.BackColor = Color.Gainsboro;
                Height = _heightNoServerNoArchive;
                _lblServerName.Text = dashboardViewManager.Data.Sites[_siteId].Servers.FirstOrDefault( p => p.Id.Equals( ServerId, StringComparison.InvariantCultureIgnoreCase ) )?.Name;

                if ( _showServerName )
                {
                    _lblServerName.Visible = true;
                    _lblServerName.BringToFront();
                    _pnlDisk.BringToFront();
                    Height = _heightServerNoArchive;
                    if ( _showArchive )
                    {
                        _lblArchiveLabel.Location = new Point( 7, ( _showServerName ) ? 11 : 0);
                        Height = _heightServerArchive;
                    }
                }

                // Runs after the server-name block and overrides its archive label position:
                // (7,12) with 12 px top padding on the disk name when the server name shows, else
                // (7,4) with 5 px.
                if ( _showArchive )
                {
                    _lblServerName.Visible = _showServerName;
                    _lblArchiveLabel.Visible = true;
                    Height = ( _showServerName ) ? _heightServerArchive : _heightServerNoArchive;
                    _lblArchiveLabel.Location = new Point( 7, 4 );
                    _labelDiskName.Padding = new Padding( 3, 5, 0, 3 );
                    if ( _showServerName )
                    {
                        _lblArchiveLabel.Location = new Point( 7, 12 );
                        _labelDiskName.Padding = new Padding( 3, 12, 0, 3 );
                    }
                }

                if ( _showDivider )
                {
                    _lblDividerV.Visible = _showDivider;
                    _lblDividerV.SendToBack();
                }
            }

            _labelDiskName.Text = _serverDiskDetail.DriveName;

            Size size = TextRenderer.MeasureText( _labelDiskName.Text, _labelDiskName.Font, new Size( _labelDiskName.Width, 0 ), TextFormatFlags.WordBreak );
            // Names wider than 120 px at the current font drop to 8 pt bold and add 12 px of
            // height, added once unless the height has been reset since.
            if ( size.Width > 120 )
            {
                _labelDiskName.Font = new Font( _labelDiskName.Font.FontFamily, 8, FontStyle.Bold );
                if ( Height != _expandedHeight )
                {
                    Height += 12;
                    _expandedHeight = Height;
                }
            }

            _lblTotalSize.Text = StringFormatProvider.GetBytesReadable( _serverDiskDetail.TotalDiskSize, A.StringPool.Get( 41991 ) );
            // Clamped at zero so a free size larger than the total never shows negative used
            // space.
            long usedSpace = Math.Max( _serverDiskDetail.TotalDiskSize - _serverDiskDetail.FreeDiskSize, 0 );
            _lblUsedSpacePercent.Text = StringFormatProvider.GetBytesReadable( usedSpace, A.StringPool.Get( 41991 ) ) + A.StringPool.Get( 154595 );
            _lblFreeSpace.Text = StringFormatProvider.GetBytesReadable( _serverDiskDetail.FreeDiskSize, A.StringPool.Get( 41991 ) ) + A.StringPool.Get( 154606 );

            // Calculate usedSpacePanel
            int width = _lblUsedSpace.Width;
            _lblFreeSpace.Location = new Point( width - _lblFreeSpace.Width, _lblFreeSpace.Location.Y );
            // Worked example: PercentUsed 70 and bar width 210 give unusedSpace 30 and a grey
            // overlay 63 px wide at x 147, covering the right 30% of the coloured bar.
            short itemp = Convert.ToInt16( _serverDiskDetail.PercentUsed );
            int unusedSpace = 100 - itemp;
            int usedSpacePanelWidth = unusedSpace * width / 100;
            _lblEmptySpace.Width = usedSpacePanelWidth;
            _lblEmptySpace.Location = new Point( width - usedSpacePanelWidth, _lblEmptySpace.Location.Y );

            _lblUsedSpaceWarning.Visible = false;
            // Colour bands on free percent: above 50 is green; above the threshold (25 by default)
            // is brown; otherwise red with a warning. With threshold 25, 30% free is brown and 20%
            // free is red. A threshold of 50 or more leaves no brown band.
            if ( unusedSpace > 50 )
            {
                _lblUsedSpace.BackColor = Color.YellowGreen;
            }
            else if ( unusedSpace > _limitThreshold )
            {
                _lblUsedSpace.BackColor = Color.SandyBrown;
            }
            else
            {
                _lblUsedSpace.BackColor = Color.Red;
                // The warning text starts with the free percent as a whole number.
                _lblUsedSpaceWarning.Invoke( (MethodInvoker)delegate
                {
                    _lblUsedSpaceWarning.Text = unusedSpace + A.StringPool.Get( 18498 );
                    _lblUsedSpaceWarning.Visible = true;
                } );
            }

            // Set last, so the height changes made above do not trigger the SizeChanged recompute
            // before the texts and bar are in place.
            Initialized = true;
        }

        /// <summary>
        /// Repeats Populate's bar math on resize, but takes the width from the disk panel rather
        /// than from the used-space label.
        /// </summary>
        private void StorageDiskEntry_SizeChanged( object sender, EventArgs e )
        {
            if ( !Initialized ) return;

            _lblEmptySpace.Invoke( (MethodInvoker)delegate
            {
                // Calculate usedSpacePanel
                int width = _pnlDisk.Width;
                short itemp = Convert.ToInt16( _serverDiskDetail.PercentUsed );
                int unusedSpace = 100 - itemp;
                int usedSpacePanelWidth = unusedSpace * width / 100;
                _lblFreeSpace.Location = new Point( width - _lblFreeSpace.Width, _lblFreeSpace.Location.Y );
                _lblEmptySpace.Width = usedSpacePanelWidth;
                _lblEmptySpace.Location = new Point( width - usedSpacePanelWidth, _lblEmptySpace.Location.Y );
            } );
        }


        #region IDispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the child controls. The disk name is docked left, the panel fills the rest and
        /// holds the size texts and bar labels, and the divider is docked at the bottom. The resize
        /// handler is attached here.
        /// </summary>
        void InitializeComponent()
        {
            _pnlDisk = new Panel();
            _lblServerIcon = new Label();
            _lblDividerV = new Label();
            _lblUsedSpaceWarning = new CustomLabelTransparent();
            _lblServerName = new CustomLabelTransparent();
            _lblFreeSpace = new CustomLabelTransparent();
            _lblTotalSize = new CustomLabelTransparent();
            _lblEmptySpace = new CustomLabelTransparent();
            _lblUsedSpace = new CustomLabelTransparent();
            _lblUsedSpacePercent = new CustomLabelTransparent();
            _lblArchiveLabel = new CustomLabelTransparent();
            _labelDiskName = new CustomLabelTransparent();
            _pnlDisk.SuspendLayout();
            SuspendLayout();
            // 
            // pnlDisk
            // 
            _pnlDisk.AutoSize = true;
            _pnlDisk.BackColor = Color.White;
            _pnlDisk.Controls.Add( _lblFreeSpace );
            _pnlDisk.Controls.Add( _lblTotalSize );
            _pnlDisk.Controls.Add( _lblEmptySpace );
            _pnlDisk.Controls.Add( _lblUsedSpace );
            _pnlDisk.Controls.Add( _lblUsedSpacePercent );
            _pnlDisk.Dock = DockStyle.Fill;
            _pnlDisk.Location = new Point( 156, 2 );
            _pnlDisk.Name = A.StringPool.Get( 154617 );
            _pnlDisk.Size = new Size( 210, 39 );
            _pnlDisk.TabIndex = 2;
            _pnlDisk.TabStop = true;
            // 
            // lblServerIcon
            // 
            _lblServerIcon.AutoSize = true;
            _lblServerIcon.BackColor = Color.White;
            _lblServerIcon.Font = new Font( A.StringPool.Get( 168 ), 9F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            _lblServerIcon.ForeColor = Color.DodgerBlue;
            _lblServerIcon.Location = new Point( 60, 2 );
            _lblServerIcon.Name = A.StringPool.Get( 154652 );
            _lblServerIcon.Size = new Size( 14, 15 );
            _lblServerIcon.TabIndex = 31;
            _lblServerIcon.Text = A.StringPool.Get( 14199 );
            _lblServerIcon.Visible = false;
            // 
            // lblDividerV
            // 
            _lblDividerV.BackColor = Color.WhiteSmoke;
            _lblDividerV.Dock = DockStyle.Bottom;
            _lblDividerV.Location = new Point( 156, 41 );
            _lblDividerV.Name = A.StringPool.Get( 154669 );
            _lblDividerV.Size = new Size( 210, 1 );
            _lblDividerV.TabIndex = 32;
            _lblDividerV.Visible = false;
            // 
            // lblUsedSpaceWarning
            // 
            _lblUsedSpaceWarning.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
            _lblUsedSpaceWarning.BackColor = Color.White;
            _lblUsedSpaceWarning.FlatStyle = FlatStyle.Flat;
            _lblUsedSpaceWarning.Font = new Font( A.StringPool.Get( 168 ), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            _lblUsedSpaceWarning.ForeColor = Color.OrangeRed;
            _lblUsedSpaceWarning.Location = new Point( 124, 24 );
            _lblUsedSpaceWarning.Name = A.StringPool.Get( 154680 );
            _lblUsedSpaceWarning.Size = new Size( 29, 15 );
            _lblUsedSpaceWarning.TabIndex = 33;
            _lblUsedSpaceWarning.Text = A.StringPool.Get( 154701 );
            _lblUsedSpaceWarning.TextAlign = ContentAlignment.MiddleCenter;
            _lblUsedSpaceWarning.Visible = false;
            // 
            // lblServerName
            // 
            _lblServerName.BackColor = Color.Transparent;
            _lblServerName.CausesValidation = false;
            _lblServerName.Font = new Font( A.StringPool.Get( 168 ), 8.25F, FontStyle.Bold );
            _lblServerName.ForeColor = Color.Black;
            _lblServerName.Location = new Point( 0, 0 );
            _lblServerName.Name = A.StringPool.Get( 154708 );
            _lblServerName.Padding = new Padding( 3, 0, 3, 0 );
            _lblServerName.Size = new Size( 364, 18 );
            _lblServerName.TabIndex = 30;
            _lblServerName.Text = A.StringPool.Get( 154739 );
            _lblServerName.Visible = false;
            // 
            // lblFreeSpace
            // 
            _lblFreeSpace.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            _lblFreeSpace.AutoEllipsis = true;
            _lblFreeSpace.BackColor = Color.Transparent;
            _lblFreeSpace.Font = new Font( A.StringPool.Get( 168 ), 6.75F );
            _lblFreeSpace.ForeColor = Color.Black;
            _lblFreeSpace.Location = new Point( 140, 14 );
            _lblFreeSpace.Name = A.StringPool.Get( 154768 );
            _lblFreeSpace.Size = new Size( 67, 12 );
            _lblFreeSpace.TabIndex = 2;
            _lblFreeSpace.Text = A.StringPool.Get( 154791 );
            _lblFreeSpace.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTotalSize
            // 
            _lblTotalSize.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
            _lblTotalSize.AutoEllipsis = true;
            _lblTotalSize.BackColor = Color.Transparent;
            _lblTotalSize.Font = new Font( A.StringPool.Get( 168 ), 6.75F );
            _lblTotalSize.ForeColor = Color.Black;
            _lblTotalSize.ImageAlign = ContentAlignment.MiddleLeft;
            _lblTotalSize.Location = new Point( 0, 14 );
            _lblTotalSize.Name = A.StringPool.Get( 154804 );
            _lblTotalSize.Size = new Size( 71, 12 );
            _lblTotalSize.TabIndex = 0;
            _lblTotalSize.Text = A.StringPool.Get( 154829 );
            // 
            // lblEmptySpace
            // 
            _lblEmptySpace.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            _lblEmptySpace.BackColor = Color.Gainsboro;
            _lblEmptySpace.Location = new Point( 105, 27 );
            _lblEmptySpace.Name = A.StringPool.Get( 154844 );
            _lblEmptySpace.Size = new Size( 105, 10 );
            _lblEmptySpace.TabIndex = 3;
            // 
            // lblUsedSpace
            // 
            _lblUsedSpace.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Bottom | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            _lblUsedSpace.BackColor = Color.DeepSkyBlue;
            _lblUsedSpace.Location = new Point( 0, 27 );
            _lblUsedSpace.Name = A.StringPool.Get( 154867 );
            _lblUsedSpace.Size = new Size( 210, 10 );
            _lblUsedSpace.TabIndex = 4;
            _lblUsedSpace.Text = A.StringPool.Get( 165 );
            // 
            // lblUsedSpacePercent
            // 
            _lblUsedSpacePercent.Anchor = ( (AnchorStyles)( ( ( AnchorStyles.Bottom | AnchorStyles.Left )
                        | AnchorStyles.Right ) ) );
            _lblUsedSpacePercent.AutoEllipsis = true;
            _lblUsedSpacePercent.BackColor = Color.Transparent;
            _lblUsedSpacePercent.Font = new Font( A.StringPool.Get( 168 ), 6.75F );
            _lblUsedSpacePercent.ForeColor = Color.Black;
            _lblUsedSpacePercent.Location = new Point( 7, 14 );
            _lblUsedSpacePercent.Name = A.StringPool.Get( 154890 );
            _lblUsedSpacePercent.Size = new Size( 197, 12 );
            _lblUsedSpacePercent.TabIndex = 1;
            _lblUsedSpacePercent.Text = A.StringPool.Get( 154913 );
            _lblUsedSpacePercent.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblArchiveLabel
            // 
            _lblArchiveLabel.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
            _lblArchiveLabel.AutoSize = true;
            _lblArchiveLabel.BackColor = Color.WhiteSmoke;
            _lblArchiveLabel.Font = new Font( A.StringPool.Get( 168 ), 6.75F, FontStyle.Bold );
            _lblArchiveLabel.ForeColor = Color.FromArgb( ( (int)( ( (byte)( 46 ) ) ) ), ( (int)( ( (byte)( 73 ) ) ) ), ( (int)( ( (byte)( 103 ) ) ) ) );
            _lblArchiveLabel.Location = new Point( 7, 12 );
            _lblArchiveLabel.Name = A.StringPool.Get( 154926 );
            _lblArchiveLabel.Size = new Size( 74, 12 );
            _lblArchiveLabel.TabIndex = 0;
            _lblArchiveLabel.Text = A.StringPool.Get( 100724 );
            _lblArchiveLabel.Visible = false;
            // 
            // labelDiskName
            // 
            _labelDiskName.AutoEllipsis = true;
            _labelDiskName.BackColor = Color.Transparent;
            _labelDiskName.Dock = DockStyle.Left;
            _labelDiskName.Font = new Font( A.StringPool.Get( 10593 ), 9.75F, FontStyle.Bold );
            _labelDiskName.ForeColor = Color.DimGray;
            _labelDiskName.Location = new Point( 2, 2 );
            _labelDiskName.Name = A.StringPool.Get( 154953 );
            _labelDiskName.Padding = new Padding( 3, 0, 0, 2 );
            _labelDiskName.Size = new Size( 154, 40 );
            _labelDiskName.TabIndex = 1;
            _labelDiskName.Text = A.StringPool.Get( 154978 );
            _labelDiskName.TextAlign = ContentAlignment.BottomLeft;
            // 
            // StorageDiskEntry
            // 
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoValidate = AutoValidate.Disable;
            BackColor = Color.White;
            Controls.Add( _lblServerIcon );
            Controls.Add( _lblUsedSpaceWarning );
            Controls.Add( _lblServerName );
            Controls.Add( _pnlDisk );
            Controls.Add( _lblDividerV );
            Controls.Add( _lblArchiveLabel );
            Controls.Add( _labelDiskName );
            DoubleBuffered = true;
            Name = A.StringPool.Get( 154983 );
            Padding = new Padding( 2 );
            Size = new Size( 368, 44 );
            SizeChanged += StorageDiskEntry_SizeChanged;
            _pnlDisk.ResumeLayout( false );
            ResumeLayout( false );
            PerformLayout();
        }

        #endregion
        private IContainer components;
        private CustomLabelTransparent _lblUsedSpaceWarning;
        /// <summary>
        /// Fixed heights chosen by the server-name and archive flags; the server-only and
        /// archive-only cases both use 38.
        /// </summary>
        private const int _heightNoServerNoArchive = 30;
        private const int _heightServerNoArchive = 38;
        private const int _heightNoServerArchive = 38;
        private const int _heightServerArchive = 54;
        private Panel _pnlDisk;
        private CustomLabelTransparent _lblEmptySpace;
        private CustomLabelTransparent _lblUsedSpace;
        private CustomLabelTransparent _lblUsedSpacePercent;
        private CustomLabelTransparent _labelDiskName;
        private CustomLabelTransparent _lblServerName;
        private CustomLabelTransparent _lblFreeSpace;
        private CustomLabelTransparent _lblTotalSize;
        private Label _lblServerIcon;
        private Label _lblDividerV;
        private CustomLabelTransparent _lblArchiveLabel;
    }
}
