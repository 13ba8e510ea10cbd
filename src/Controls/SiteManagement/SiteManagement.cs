/*
 * A WinForms user control that shows one site's parent site and its managed sites as cards, and
 * lets the user configure the parent and add, edit or delete managed sites through modal dialogs.
 * Initialize stores the site id and controller and starts LoadChannelsManSetup, which removes the
 * old cards and runs DoLoadSetup on a BackgroundWorker: ping the server, fetch the data sources,
 * then load each configuration on the thread pool behind a countdown on _tasksRemaining and
 * _event. DoLoadSetupCompleted then builds the cards on the UI thread, subscribes to the shared
 * edit and delete events and sets which panels and buttons show. Deletes use the same countdown,
 * and every dialog that returns OK or delete that finishes triggers a full reload. All methods
 * read and replace the shared dictionary _controller.Data.Sites[_siteId].ManagedSites.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TaltaVo.API.Client;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Site;

namespace ManagementToolbox.Controls.SiteManagement
{
    public class SiteManagement : UserControl
    {
        #region CONSTANT TEXT(s)
        private const string TxtParentNotConfigured = "Parent Site Not Configured";
        private const string TxtClickConfigMasterSite = "Click \"Configure Parent Site\" to get started";
        private const string TxtNoManagedSitesAdded = "No Managed Sites Added";
        private const string TxtClickAddManagedSite = "Click \"Add Managed Site\" to get started";

        private const string TxtChannelManParentNotConfigured = "Parent Site Not Configured";
        private const string TxtChannelManClickConfigMasterChannelMan = "Click \"Configure Parent Site\" to get started";

        /// <summary>
        /// Shown when GetLimit reaches zero, both as an alert and as the banner header in
        /// DisplayAddSiteButton.
        /// </summary>
        private const string TxtNoChannelsAvailable = "No more channels available";
        private const string TxtOopsLooksLikeYouDontHaveEnoughChannels = "Oops...looks like you don't have enough channels to add managed site";

        /// <summary>
        /// Header of the banner that DisplayLicenseNotification shows when the license lacks
        /// multi-site management.
        /// </summary>
        private const string TxtFeatureNotAvailableForProfessionalLicense = "Feature not available for Professional license";
        private const string TxtOopsYouNeedACorporateLicWhenUsingAMultiSiteMann = "Oops...you need a corporate license to use multi-site management feature";
        private const string TxtSendingEmail = "Unable to send email. Please try again or email us at support@toolbox.example";

        /// <summary>
        /// Body of the modal loading dialog that reloads triggered by a dialog or a delete display.
        /// </summary>
        private const string TxtLoadingConfiguredSites = "Loading Configured Sites...Please wait";

        /// <summary>
        /// The delete loading dialog uses this text when the site being removed has a
        /// ParentSourceId equal to Guid.Empty, and the next text otherwise.
        /// </summary>
        private const string TxtDeletingParentSite = "Deleting Parent Site...Please wait";
        private const string TxtDeletingManagedSites = "Deleting Managed Sites...Please wait";

        #endregion
        //-----------------------------------------------------
        #region MEMBERS DEFINITION(s)
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(SiteManagement));

        /// <summary>
        /// Set by Initialize; nearly every method indexes _controller.Data.Sites[_siteId], so
        /// Initialize must run before any load, click or event handler.
        /// </summary>
        private ISiteManagerController _controller;
        //-----------------------------------------------------
        private Guid _siteId;
        /// <summary>
        /// Created anew for each batch by DoLoadSetup and by the delete worker, which block on it;
        /// the work item that brings _tasksRemaining to zero sets it.
        /// </summary>
        private ManualResetEvent _event;
        /// <summary>
        /// Countdown of thread-pool items still running in the current batch, shared by the load
        /// and delete batches. Each item decrements it with Interlocked in a finally block, so with
        /// three data sources it goes 3, 2, 1, 0 and only the item reaching zero sets _event.
        /// </summary>
        private int _tasksRemaining;
        /// <summary>
        /// Counts the data source deletes of the current delete run that failed.
        /// </summary>
        private int _deleteFailures;

        #endregion
        //-----------------------------------------------------
        #region CLASS CONSTRUCTOR(s)
        public SiteManagement()
        {
            // Must run before the glyph calls below, which read the labels' text.
            InitializeComponent();

            // Reapplies the icon font to both glyph labels with their designer text, at sizes 20
            // and 16.
            GlyphLabelFormatter.SetGlyphIcon(lblEmailConfigureSub, "Segoe MDL2 Assets", lblEmailConfigureSub.Text, 20);
            GlyphLabelFormatter.SetGlyphIcon(lblEmailConfirmation1, "Segoe MDL2 Assets", lblEmailConfirmation1.Text, 16);
        }
        #endregion
        //-----------------------------------------------------
        #region DESIGNER METHOD(s)
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never creates a container, so this stays null and the check
                // skips it.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a layout of two stacked areas inside pnlMainContainer: pnlMasterSite (top, 250
        /// high) holds the parent card panel, a header with the configure button, an overlay panel
        /// and a loading picture; pnlConfiguredMasterSite (fill) holds the managed card panel, the
        /// banner, a second overlay, the add-button header and another loading picture. The runtime
        /// methods switch these overlays with Visible and BringToFront or SendToBack, and overwrite
        /// most default label texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainContainer = new RadPanel();
            this.pnlConfiguredMasterSite = new RadPanel();
            this.fpManagedSites = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlConfigureEmailContainer = new RadPanel();
            this.pnlEmailContainer = new RadPanel();
            this.pnlConfirmationContainer = new RadPanel();
            this.lblEmailConfirmation = new RadLabel();
            this.btnSForceEmail = new System.Windows.Forms.Button();
            this.lblEmailConfirmation2 = new RadLabel();
            this.lblEmailConfirmation1 = new RadLabel();
            this.lblEmailConfigureSub = new RadLabel();
            this.lblCloseEmail = new RadLabel();
            this.pnlMasterSitesNotConfigured = new RadPanel();
            this.lblTobeginConfigMasterSite = new RadLabel();
            this.lbltoBeginConfigureChannelMan = new RadLabel();
            this.pnlManagedSiteAddSite = new RadPanel();
            this.btnAddManagedSite = new System.Windows.Forms.Button();
            this.lblManagedSites = new RadLabel();
            this.pbManagedSitesLoading = new System.Windows.Forms.PictureBox();
            this.pnlMasterSite = new RadPanel();
            this.fpConfiguredManagedSites = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMasterSiteHeader = new RadPanel();
            this.btnConfigMasterSite = new System.Windows.Forms.Button();
            this.lblParentSite = new RadLabel();
            this.pnlManagedSites = new RadPanel();
            this.lblNoManagedSitesAvailable = new RadLabel();
            this.lblTodoAddSites = new RadLabel();
            this.pbMasterSiteLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMainContainer)).BeginInit();
            this.pnlMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlConfiguredMasterSite)).BeginInit();
            this.pnlConfiguredMasterSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlConfigureEmailContainer)).BeginInit();
            this.pnlConfigureEmailContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmailContainer)).BeginInit();
            this.pnlEmailContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlConfirmationContainer)).BeginInit();
            this.pnlConfirmationContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfirmation)).BeginInit();
            this.lblEmailConfirmation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfirmation2)).BeginInit();
            this.lblEmailConfirmation2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfirmation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfigureSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCloseEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMasterSitesNotConfigured)).BeginInit();
            this.pnlMasterSitesNotConfigured.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTobeginConfigMasterSite)).BeginInit();
            this.lblTobeginConfigMasterSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbltoBeginConfigureChannelMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManagedSiteAddSite)).BeginInit();
            this.pnlManagedSiteAddSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblManagedSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManagedSitesLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMasterSite)).BeginInit();
            this.pnlMasterSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMasterSiteHeader)).BeginInit();
            this.pnlMasterSiteHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblParentSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManagedSites)).BeginInit();
            this.pnlManagedSites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoManagedSitesAvailable)).BeginInit();
            this.lblNoManagedSitesAvailable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTodoAddSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMasterSiteLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainContainer.BackColor = System.Drawing.Color.White;
            this.pnlMainContainer.Controls.Add(this.pnlConfiguredMasterSite);
            this.pnlMainContainer.Controls.Add(this.pnlMasterSite);
            this.pnlMainContainer.Location = new System.Drawing.Point(6, 15);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMainContainer.Size = new System.Drawing.Size(1227, 845);
            this.pnlMainContainer.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlMainContainer.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlMainContainer.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMainContainer.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMainContainer.GetChildAt(0).GetChildAt(1))).ZIndex = 5;
            // 
            // pnlConfiguredMasterSite
            // 
            this.pnlConfiguredMasterSite.Controls.Add(this.fpManagedSites);
            this.pnlConfiguredMasterSite.Controls.Add(this.pnlConfigureEmailContainer);
            this.pnlConfiguredMasterSite.Controls.Add(this.pnlMasterSitesNotConfigured);
            this.pnlConfiguredMasterSite.Controls.Add(this.pnlManagedSiteAddSite);
            this.pnlConfiguredMasterSite.Controls.Add(this.pbManagedSitesLoading);
            this.pnlConfiguredMasterSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConfiguredMasterSite.Location = new System.Drawing.Point(1, 251);
            this.pnlConfiguredMasterSite.Name = "pnlConfiguredMasterSite";
            this.pnlConfiguredMasterSite.Size = new System.Drawing.Size(1225, 593);
            this.pnlConfiguredMasterSite.TabIndex = 7;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlConfiguredMasterSite.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // fpManagedSites
            // 
            this.fpManagedSites.AutoScroll = true;
            this.fpManagedSites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpManagedSites.Location = new System.Drawing.Point(0, 189);
            this.fpManagedSites.Name = "fpManagedSites";
            this.fpManagedSites.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.fpManagedSites.Size = new System.Drawing.Size(1225, 404);
            this.fpManagedSites.TabIndex = 115;
            // 
            // pnlConfigureEmailContainer
            // 
            this.pnlConfigureEmailContainer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlConfigureEmailContainer.Controls.Add(this.pnlEmailContainer);
            this.pnlConfigureEmailContainer.Controls.Add(this.lblCloseEmail);
            this.pnlConfigureEmailContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConfigureEmailContainer.Location = new System.Drawing.Point(0, 60);
            this.pnlConfigureEmailContainer.Name = "pnlConfigureEmailContainer";
            this.pnlConfigureEmailContainer.Size = new System.Drawing.Size(1225, 129);
            this.pnlConfigureEmailContainer.TabIndex = 129;
            this.pnlConfigureEmailContainer.Visible = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlConfigureEmailContainer.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // pnlEmailContainer
            // 
            this.pnlEmailContainer.Controls.Add(this.pnlConfirmationContainer);
            this.pnlEmailContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmailContainer.Location = new System.Drawing.Point(0, 50);
            this.pnlEmailContainer.Name = "pnlEmailContainer";
            this.pnlEmailContainer.Size = new System.Drawing.Size(1225, 79);
            this.pnlEmailContainer.TabIndex = 12;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlEmailContainer.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // pnlConfirmationContainer
            // 
            this.pnlConfirmationContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlConfirmationContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfirmationContainer.Controls.Add(this.lblEmailConfirmation);
            this.pnlConfirmationContainer.Controls.Add(this.lblEmailConfigureSub);
            this.pnlConfirmationContainer.Location = new System.Drawing.Point(323, 6);
            this.pnlConfirmationContainer.Name = "pnlConfirmationContainer";
            this.pnlConfirmationContainer.Size = new System.Drawing.Size(578, 70);
            this.pnlConfirmationContainer.TabIndex = 11;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlConfirmationContainer.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlConfirmationContainer.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // lblEmailConfirmation
            // 
            this.lblEmailConfirmation.AutoSize = false;
            this.lblEmailConfirmation.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailConfirmation.Controls.Add(this.btnSForceEmail);
            this.lblEmailConfirmation.Controls.Add(this.lblEmailConfirmation2);
            this.lblEmailConfirmation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmailConfirmation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailConfirmation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))));
            this.lblEmailConfirmation.Location = new System.Drawing.Point(44, 0);
            this.lblEmailConfirmation.Name = "lblEmailConfirmation";
            this.lblEmailConfirmation.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblEmailConfirmation.Size = new System.Drawing.Size(534, 70);
            this.lblEmailConfirmation.TabIndex = 11;
            this.lblEmailConfirmation.Text = "Oops...you need a corporate license to use multi-site management feature";
            this.lblEmailConfirmation.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSForceEmail
            // 
            this.btnSForceEmail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSForceEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSForceEmail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSForceEmail.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnSForceEmail.FlatAppearance.BorderSize = 0;
            this.btnSForceEmail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSForceEmail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSForceEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSForceEmail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSForceEmail.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnSForceEmail.Location = new System.Drawing.Point(0, 3);
            this.btnSForceEmail.Name = "btnSForceEmail";
            this.btnSForceEmail.Size = new System.Drawing.Size(534, 30);
            this.btnSForceEmail.TabIndex = 18;
            this.btnSForceEmail.Text = "Send Email";
            this.btnSForceEmail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSForceEmail.UseVisualStyleBackColor = false;
            this.btnSForceEmail.Click += new System.EventHandler(this.BtnSForceEmailClick);
            // 
            // lblEmailConfirmation2
            // 
            this.lblEmailConfirmation2.AutoSize = false;
            this.lblEmailConfirmation2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblEmailConfirmation2.Controls.Add(this.lblEmailConfirmation1);
            this.lblEmailConfirmation2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblEmailConfirmation2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailConfirmation2.ForeColor = System.Drawing.Color.OliveDrab;
            this.lblEmailConfirmation2.Location = new System.Drawing.Point(0, 33);
            this.lblEmailConfirmation2.Name = "lblEmailConfirmation2";
            this.lblEmailConfirmation2.Size = new System.Drawing.Size(534, 37);
            this.lblEmailConfirmation2.TabIndex = 13;
            this.lblEmailConfirmation2.Text = "Thank you!, We will reach out to you shortly.";
            this.lblEmailConfirmation2.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblEmailConfirmation2.Visible = false;
            // 
            // lblEmailConfirmation1
            // 
            this.lblEmailConfirmation1.AutoSize = false;
            this.lblEmailConfirmation1.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailConfirmation1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblEmailConfirmation1.Font = new System.Drawing.Font("Segoe MDL2 Assets", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailConfirmation1.ForeColor = System.Drawing.Color.OliveDrab;
            this.lblEmailConfirmation1.Location = new System.Drawing.Point(469, 0);
            this.lblEmailConfirmation1.Name = "lblEmailConfirmation1";
            this.lblEmailConfirmation1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 12);
            this.lblEmailConfirmation1.Size = new System.Drawing.Size(65, 37);
            this.lblEmailConfirmation1.TabIndex = 11;
            this.lblEmailConfirmation1.Text = "\uF13F";
            this.lblEmailConfirmation1.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblEmailConfigureSub
            // 
            this.lblEmailConfigureSub.AutoSize = false;
            this.lblEmailConfigureSub.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailConfigureSub.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEmailConfigureSub.Font = new System.Drawing.Font("Segoe MDL2 Assets", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailConfigureSub.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))));
            this.lblEmailConfigureSub.Location = new System.Drawing.Point(0, 0);
            this.lblEmailConfigureSub.Name = "lblEmailConfigureSub";
            this.lblEmailConfigureSub.Size = new System.Drawing.Size(44, 70);
            this.lblEmailConfigureSub.TabIndex = 10;
            this.lblEmailConfigureSub.Text = "\uE889";
            this.lblEmailConfigureSub.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCloseEmail
            // 
            this.lblCloseEmail.AutoSize = false;
            this.lblCloseEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(94)))), ((int)(((byte)(119)))));
            this.lblCloseEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCloseEmail.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseEmail.ForeColor = System.Drawing.Color.White;
            this.lblCloseEmail.Location = new System.Drawing.Point(0, 0);
            this.lblCloseEmail.Name = "lblCloseEmail";
            this.lblCloseEmail.Size = new System.Drawing.Size(1225, 50);
            this.lblCloseEmail.TabIndex = 10;
            this.lblCloseEmail.Text = "Feature not available for Professional license";
            this.lblCloseEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMasterSitesNotConfigured
            // 
            this.pnlMasterSitesNotConfigured.Controls.Add(this.lblTobeginConfigMasterSite);
            this.pnlMasterSitesNotConfigured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMasterSitesNotConfigured.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMasterSitesNotConfigured.ForeColor = System.Drawing.Color.SteelBlue;
            this.pnlMasterSitesNotConfigured.Location = new System.Drawing.Point(0, 60);
            this.pnlMasterSitesNotConfigured.Name = "pnlMasterSitesNotConfigured";
            this.pnlMasterSitesNotConfigured.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.pnlMasterSitesNotConfigured.Size = new System.Drawing.Size(1225, 533);
            this.pnlMasterSitesNotConfigured.TabIndex = 114;
            this.pnlMasterSitesNotConfigured.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlMasterSitesNotConfigured.Visible = false;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlMasterSitesNotConfigured.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSitesNotConfigured.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSitesNotConfigured.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // lblTobeginConfigMasterSite
            // 
            this.lblTobeginConfigMasterSite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTobeginConfigMasterSite.AutoSize = false;
            this.lblTobeginConfigMasterSite.Controls.Add(this.lbltoBeginConfigureChannelMan);
            this.lblTobeginConfigMasterSite.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTobeginConfigMasterSite.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTobeginConfigMasterSite.Location = new System.Drawing.Point(93, 228);
            this.lblTobeginConfigMasterSite.Name = "lblTobeginConfigMasterSite";
            this.lblTobeginConfigMasterSite.Size = new System.Drawing.Size(1039, 77);
            this.lblTobeginConfigMasterSite.TabIndex = 114;
            this.lblTobeginConfigMasterSite.Text = "No Managed Sites Added";
            this.lblTobeginConfigMasterSite.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbltoBeginConfigureChannelMan
            // 
            this.lbltoBeginConfigureChannelMan.AutoSize = false;
            this.lbltoBeginConfigureChannelMan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbltoBeginConfigureChannelMan.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltoBeginConfigureChannelMan.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbltoBeginConfigureChannelMan.Location = new System.Drawing.Point(0, 33);
            this.lbltoBeginConfigureChannelMan.Name = "lbltoBeginConfigureChannelMan";
            this.lbltoBeginConfigureChannelMan.Size = new System.Drawing.Size(1039, 44);
            this.lbltoBeginConfigureChannelMan.TabIndex = 113;
            this.lbltoBeginConfigureChannelMan.Text = "Click \"Add Managed Site\" to get started";
            this.lbltoBeginConfigureChannelMan.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlManagedSiteAddSite
            // 
            this.pnlManagedSiteAddSite.Controls.Add(this.btnAddManagedSite);
            this.pnlManagedSiteAddSite.Controls.Add(this.lblManagedSites);
            this.pnlManagedSiteAddSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlManagedSiteAddSite.Location = new System.Drawing.Point(0, 0);
            this.pnlManagedSiteAddSite.Name = "pnlManagedSiteAddSite";
            this.pnlManagedSiteAddSite.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlManagedSiteAddSite.Size = new System.Drawing.Size(1225, 60);
            this.pnlManagedSiteAddSite.TabIndex = 7;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlManagedSiteAddSite.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlManagedSiteAddSite.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlManagedSiteAddSite.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlManagedSiteAddSite.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlManagedSiteAddSite.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlManagedSiteAddSite.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            ((Telerik.WinControls.VisualElement)(this.pnlManagedSiteAddSite.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // btnAddManagedSite
            // 
            this.btnAddManagedSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.btnAddManagedSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddManagedSite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddManagedSite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.btnAddManagedSite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.btnAddManagedSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddManagedSite.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddManagedSite.ForeColor = System.Drawing.Color.White;
            this.btnAddManagedSite.Location = new System.Drawing.Point(215, 15);
            this.btnAddManagedSite.Name = "btnAddManagedSite";
            this.btnAddManagedSite.Size = new System.Drawing.Size(185, 30);
            this.btnAddManagedSite.TabIndex = 125;
            this.btnAddManagedSite.TabStop = false;
            this.btnAddManagedSite.Text = "Add Managed Site";
            this.btnAddManagedSite.UseVisualStyleBackColor = false;
            this.btnAddManagedSite.Click += new System.EventHandler(this.OnAddManagedSiteClick);
            // 
            // lblManagedSites
            // 
            this.lblManagedSites.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManagedSites.ForeColor = System.Drawing.Color.Silver;
            this.lblManagedSites.Location = new System.Drawing.Point(10, 10);
            this.lblManagedSites.Name = "lblManagedSites";
            this.lblManagedSites.Size = new System.Drawing.Size(188, 41);
            this.lblManagedSites.TabIndex = 2;
            this.lblManagedSites.Text = "Managed Sites";
            // 
            // pbManagedSitesLoading
            // 
            this.pbManagedSitesLoading.BackColor = System.Drawing.Color.White;
            this.pbManagedSitesLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbManagedSitesLoading.Image = global::ManagementToolbox.Properties.Resources.loading_sm_01;
            this.pbManagedSitesLoading.Location = new System.Drawing.Point(0, 0);
            this.pbManagedSitesLoading.Name = "pbManagedSitesLoading";
            this.pbManagedSitesLoading.Size = new System.Drawing.Size(1225, 593);
            this.pbManagedSitesLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbManagedSitesLoading.TabIndex = 116;
            this.pbManagedSitesLoading.TabStop = false;
            // 
            // pnlMasterSite
            // 
            this.pnlMasterSite.Controls.Add(this.fpConfiguredManagedSites);
            this.pnlMasterSite.Controls.Add(this.pnlMasterSiteHeader);
            this.pnlMasterSite.Controls.Add(this.pnlManagedSites);
            this.pnlMasterSite.Controls.Add(this.pbMasterSiteLoading);
            this.pnlMasterSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMasterSite.Location = new System.Drawing.Point(1, 1);
            this.pnlMasterSite.Name = "pnlMasterSite";
            this.pnlMasterSite.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMasterSite.Size = new System.Drawing.Size(1225, 250);
            this.pnlMasterSite.TabIndex = 6;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlMasterSite.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlMasterSite.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSite.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSite.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSite.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSite.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSite.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSite.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            ((Telerik.WinControls.VisualElement)(this.pnlMasterSite.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // fpConfiguredManagedSites
            // 
            this.fpConfiguredManagedSites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpConfiguredManagedSites.Location = new System.Drawing.Point(0, 50);
            this.fpConfiguredManagedSites.Name = "fpConfiguredManagedSites";
            this.fpConfiguredManagedSites.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.fpConfiguredManagedSites.Size = new System.Drawing.Size(1225, 199);
            this.fpConfiguredManagedSites.TabIndex = 116;
            // 
            // pnlMasterSiteHeader
            // 
            this.pnlMasterSiteHeader.Controls.Add(this.btnConfigMasterSite);
            this.pnlMasterSiteHeader.Controls.Add(this.lblParentSite);
            this.pnlMasterSiteHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMasterSiteHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlMasterSiteHeader.Name = "pnlMasterSiteHeader";
            this.pnlMasterSiteHeader.Size = new System.Drawing.Size(1225, 50);
            this.pnlMasterSiteHeader.TabIndex = 7;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSiteHeader.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSiteHeader.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSiteHeader.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSiteHeader.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlMasterSiteHeader.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            ((Telerik.WinControls.VisualElement)(this.pnlMasterSiteHeader.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // btnConfigMasterSite
            // 
            this.btnConfigMasterSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.btnConfigMasterSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigMasterSite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnConfigMasterSite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.btnConfigMasterSite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.btnConfigMasterSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigMasterSite.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigMasterSite.ForeColor = System.Drawing.Color.White;
            this.btnConfigMasterSite.Location = new System.Drawing.Point(215, 11);
            this.btnConfigMasterSite.Name = "btnConfigMasterSite";
            this.btnConfigMasterSite.Size = new System.Drawing.Size(185, 30);
            this.btnConfigMasterSite.TabIndex = 126;
            this.btnConfigMasterSite.TabStop = false;
            this.btnConfigMasterSite.Text = "Configure Parent Site";
            this.btnConfigMasterSite.UseVisualStyleBackColor = false;
            this.btnConfigMasterSite.Click += new System.EventHandler(this.DisplayChannelManDialog);
            // 
            // lblParentSite
            // 
            this.lblParentSite.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParentSite.ForeColor = System.Drawing.Color.Silver;
            this.lblParentSite.Location = new System.Drawing.Point(10, 5);
            this.lblParentSite.Name = "lblParentSite";
            this.lblParentSite.Size = new System.Drawing.Size(143, 41);
            this.lblParentSite.TabIndex = 1;
            this.lblParentSite.Text = "Parent Site";
            // 
            // pnlManagedSites
            // 
            this.pnlManagedSites.Controls.Add(this.lblNoManagedSitesAvailable);
            this.pnlManagedSites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlManagedSites.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlManagedSites.ForeColor = System.Drawing.Color.SteelBlue;
            this.pnlManagedSites.Location = new System.Drawing.Point(0, 0);
            this.pnlManagedSites.Name = "pnlManagedSites";
            this.pnlManagedSites.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.pnlManagedSites.Size = new System.Drawing.Size(1225, 249);
            this.pnlManagedSites.TabIndex = 113;
            this.pnlManagedSites.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlManagedSites.Visible = false;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlManagedSites.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlManagedSites.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlManagedSites.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // lblNoManagedSitesAvailable
            // 
            this.lblNoManagedSitesAvailable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoManagedSitesAvailable.AutoSize = false;
            this.lblNoManagedSitesAvailable.Controls.Add(this.lblTodoAddSites);
            this.lblNoManagedSitesAvailable.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoManagedSitesAvailable.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNoManagedSitesAvailable.Location = new System.Drawing.Point(93, 86);
            this.lblNoManagedSitesAvailable.Name = "lblNoManagedSitesAvailable";
            this.lblNoManagedSitesAvailable.Size = new System.Drawing.Size(1039, 77);
            this.lblNoManagedSitesAvailable.TabIndex = 114;
            this.lblNoManagedSitesAvailable.Text = "Parent Site Not Configured";
            this.lblNoManagedSitesAvailable.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTodoAddSites
            // 
            this.lblTodoAddSites.AutoSize = false;
            this.lblTodoAddSites.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTodoAddSites.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTodoAddSites.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTodoAddSites.Location = new System.Drawing.Point(0, 33);
            this.lblTodoAddSites.Name = "lblTodoAddSites";
            this.lblTodoAddSites.Size = new System.Drawing.Size(1039, 44);
            this.lblTodoAddSites.TabIndex = 113;
            this.lblTodoAddSites.Text = "Click \"Configure Parent Site\" to get started";
            this.lblTodoAddSites.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbMasterSiteLoading
            // 
            this.pbMasterSiteLoading.BackColor = System.Drawing.Color.White;
            this.pbMasterSiteLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMasterSiteLoading.Image = global::ManagementToolbox.Properties.Resources.loading_sm_01;
            this.pbMasterSiteLoading.Location = new System.Drawing.Point(0, 0);
            this.pbMasterSiteLoading.Name = "pbMasterSiteLoading";
            this.pbMasterSiteLoading.Size = new System.Drawing.Size(1225, 249);
            this.pbMasterSiteLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMasterSiteLoading.TabIndex = 114;
            this.pbMasterSiteLoading.TabStop = false;
            // 
            // SiteManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.pnlMainContainer);
            this.Name = "ChannelManControl";
            this.Size = new System.Drawing.Size(1240, 875);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMainContainer)).EndInit();
            this.pnlMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlConfiguredMasterSite)).EndInit();
            this.pnlConfiguredMasterSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlConfigureEmailContainer)).EndInit();
            this.pnlConfigureEmailContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmailContainer)).EndInit();
            this.pnlEmailContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlConfirmationContainer)).EndInit();
            this.pnlConfirmationContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfirmation)).EndInit();
            this.lblEmailConfirmation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfirmation2)).EndInit();
            this.lblEmailConfirmation2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfirmation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmailConfigureSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCloseEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMasterSitesNotConfigured)).EndInit();
            this.pnlMasterSitesNotConfigured.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTobeginConfigMasterSite)).EndInit();
            this.lblTobeginConfigMasterSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbltoBeginConfigureChannelMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManagedSiteAddSite)).EndInit();
            this.pnlManagedSiteAddSite.ResumeLayout(false);
            this.pnlManagedSiteAddSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblManagedSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManagedSitesLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMasterSite)).EndInit();
            this.pnlMasterSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMasterSiteHeader)).EndInit();
            this.pnlMasterSiteHeader.ResumeLayout(false);
            this.pnlMasterSiteHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblParentSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManagedSites)).EndInit();
            this.pnlManagedSites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblNoManagedSitesAvailable)).EndInit();
            this.lblNoManagedSitesAvailable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTodoAddSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMasterSiteLoading)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent never assigns this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RadPanel pnlMainContainer;
        private RadLabel lblManagedSites;
        private RadLabel lblParentSite;
        private System.Windows.Forms.Button btnAddManagedSite;
        private System.Windows.Forms.Button btnConfigMasterSite;
        private RadPanel pnlConfiguredMasterSite;
        private RadPanel pnlManagedSiteAddSite;
        private RadPanel pnlMasterSite;
        private RadPanel pnlMasterSiteHeader;
        /// <summary>
        /// Overlay over the parent area, shown by IsNoManagedSitesRecord when no site is loaded.
        /// </summary>
        private RadPanel pnlManagedSites;
        private RadLabel lblNoManagedSitesAvailable;
        private RadLabel lblTodoAddSites;
        /// <summary>
        /// Overlay over the managed area, controlled by ConfigureMasterButton.
        /// </summary>
        private RadPanel pnlMasterSitesNotConfigured;
        private RadLabel lblTobeginConfigMasterSite;
        private RadLabel lbltoBeginConfigureChannelMan;
        /// <summary>
        /// Holds the cards of every site whose DataSource.SiteId differs from _siteId.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel fpManagedSites;
        /// <summary>
        /// Banner reused for two messages: the missing license notice and the no-channels notice;
        /// whichever method sets it last decides the text.
        /// </summary>
        private RadPanel pnlConfigureEmailContainer;
        private RadLabel lblEmailConfirmation;
        private RadLabel lblEmailConfigureSub;
        private RadLabel lblEmailConfirmation2;
        private RadLabel lblEmailConfirmation1;
        private System.Windows.Forms.PictureBox pbMasterSiteLoading;
        private System.Windows.Forms.PictureBox pbManagedSitesLoading;
        /// <summary>
        /// Holds the card whose DataSource.SiteId equals _siteId, the parent site.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel fpConfiguredManagedSites;
        private RadLabel lblCloseEmail;
        private RadPanel pnlConfirmationContainer;
        private System.Windows.Forms.Button btnSForceEmail;
        private RadPanel pnlEmailContainer;
        #endregion
        //-----------------------------------------------------
        #region Public Method(s)
        public void Initialize(Guid siteId, ISiteManagerController controller)
        {
            _siteId = siteId;
            _controller = controller;
            // Detaching before the load means a second Initialize call does not leave this
            // control's edit and delete handlers attached twice.
            UnSubscribeChannelManagerEvents();
            // First load shows the inline loading pictures and no modal dialog.
            LoadChannelsManSetup(true, false);
        }
        #endregion
        //-----------------------------------------------------
        #region Private Method(s)
        private void LoadChannelsManSetup(bool displayBusyLoader, bool displayLoader)
        {
            // A missing license does not stop the load; the banner is shown and the sites are
            // still loaded and displayed.
            if (!HasChannelManagerLicense())
            {
                DisplayLicenseNotification();
            }

            Logger.Info($"Start loading site {_siteId}");

            DisplayLoading(displayBusyLoader);

            // A new worker per call, so each load has its own DoWork and completion handlers.
            var worker = new BackgroundWorker
            {
                WorkerSupportsCancellation = true
            };
            try
            {
                // The old site cards are disposed, so they stop polling their site's status.
                var removedCards = fpConfiguredManagedSites.Controls.Cast<Control>().Concat(fpManagedSites.Controls.Cast<Control>()).ToList();
                // Copying the cards to a list first lets them be disposed after they have left
                // both panels.
                fpConfiguredManagedSites.Controls.Clear();
                fpManagedSites.Controls.Clear();
                foreach (var removedCard in removedCards)
                    removedCard.Dispose();

                // Handlers stay detached while the dictionary is rebuilt; DoLoadSetupCompleted
                // reattaches them only when sites were loaded.
                UnSubscribeChannelManagerEvents();

                // Emptied on the UI thread before the worker runs, so if the ping fails the
                // completion handler sees zero sites and shows the not-configured state.
                _controller.Data.Sites[_siteId].ManagedSites.Clear();
                
                worker.DoWork += DoLoadSetup;
                worker.RunWorkerCompleted += DoLoadSetupCompleted;

                if (!worker.IsBusy)
                    worker.RunWorkerAsync();

                //--------------------------
                if (displayLoader)
                    LoadingHelper.ShowLoadingDialog(this, "Please wait...", TxtLoadingConfiguredSites, true);
            }
            catch (Exception e)
            {
                worker.CancelAsync();
                DisplayLoading(false);

                Logger.Error("An error occured while loading Parent Site");
                Logger.Fatal(e.Message);

                // The alert and dialog cleanup apply only to reloads that use the modal dialog;
                // the first load only drops the inline loaders.
                if (displayLoader)
                {
                    this.ShowAlert("Error Occured", string.Empty, NotificationType.MessageSuccess, NotificationPosition.BottomRight);
                    LoadingHelper.HideAllLoadingDialogs(this);
                }
            }
        }

        private void CheckMasterSiteComms()
        {
            // Runs on the worker thread; DoLoadSetup reads the stored result to decide whether to
            // fetch anything.
            _controller.Data.Sites[_siteId].TorneTroReachable = _controller.Connection.PingTest(_controller.Data.Sites[_siteId].LoginModel.ServerAbsoluteUri);
        }

        /// <summary>
        /// Thread-pool callback for one data source. Errors are logged and swallowed, and the
        /// decrement sits in finally so the countdown still reaches zero; a skipped decrement would
        /// leave DoLoadSetup waiting forever.
        /// </summary>
        private void FetchDataSourceConfiguration(object o)
        {
            try
            {
                _controller.SiteConfiguration.LoadConfiguration(_siteId, o as MilestoneDataSourceResource);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            finally
            {
                if (Interlocked.Decrement(ref _tasksRemaining) <= 0)
                    _event.Set();
            }
        }

        private void LoadSites()
        {
            // Runs on the UI thread after the worker has filled the dictionary.
            foreach (var site in _controller.Data.Sites[_siteId].ManagedSites)
            {
                var siteItem = CreateSiteItemControl(site.Value);

                // The entry keyed by the site's own id is the parent: its card goes to the top
                // area and the configure button is hidden because the parent already exists.
                if (site.Value.DataSource.SiteId.Equals(_siteId))
                {
                    fpConfiguredManagedSites.Controls.Add(siteItem);
                    btnConfigMasterSite.Visible = false;
                    continue;
                }

                fpManagedSites.Controls.Add(siteItem);
                // Raised only for managed sites, never for the parent card.
                ManagedSiteEventMessenger.RaiseSiteAddedEvent(new ManagedSiteEventArgs(_siteId, site.Value.DataSource.SiteId));
            }
        }

        private SiteItemControl CreateSiteItemControl(ManagedSiteModel site)
        {
            var s = site.DataSource;

            // Tag carries the data source's SourceId so the card can be found from its control.
            var siteItem = new SiteItemControl
            {
                Margin = new Padding(5, 10, 5, 10),
                Tag = site.DataSource.SourceId
            };

            // The card receives its own channel count, with a null encrypted count read as 0 by
            // GetSiteLimit.
            siteItem.Initialize(_siteId, _controller.SiteItemController, s, GetSiteLimit(site.SiteConfiguration.EncryptedLicenseCount));

            return siteItem;
        }

        private void DisplayChannelManDialog(object sender, EventArgs e)
        {
            var dr = new SiteConfigurationDialog();

            // The parent entry is keyed by _siteId; TryGetValue leaves site null when it is not
            // loaded yet.
            _controller.Data.Sites[_siteId].ManagedSites.TryGetValue(_siteId, out var site);

            // With no parent yet, a new model is prefilled from the management server's name and
            // login URI, so the dialog creates the parent rather than editing it.
            site ??= new ManagedSiteModel
            {
                DataSource = new MilestoneDataSourceResource
                {
                    SiteId = _siteId,
                    Name = _controller.Data.Sites[_siteId].ManagementServer.Name,
                    ServerAddress = new Uri(_controller.Data.Sites[_siteId].LoginModel.ServerAbsoluteUri)
                }
            };

            // GetLimit passes the channels still free after every loaded site's count is
            // subtracted.
            dr.Initialize(_siteId, _controller.SiteDialog, site, null, GetLimit());
            
            if (dr.ShowDialog() != DialogResult.OK)
                return;

            site = dr.ManagedSite;
            var channelManName = site?.DataSource?.Name;
            this.ShowAlert("Successfully Configured " + channelManName, string.Empty, NotificationType.MessageSuccess, NotificationPosition.BottomRight);

            // Reload with the modal dialog so the new or changed parent card is rebuilt from the
            // server.
            LoadChannelsManSetup(false, true);
        }

        private void OnAddManagedSiteClick(object sender, EventArgs e)
        {
            // The button is disabled on the first click without a license and stays disabled until
            // a load re-enables it.
            if (!HasChannelManagerLicense())
            {
                btnAddManagedSite.Enabled = false;
                return;
            }

            // With a license for 10 channels and sites using 4 and 6, GetLimit returns 0, the
            // button is disabled and the no-channels alert shows.
            var limit = GetLimit();
            if (limit == 0)
            {
                btnAddManagedSite.Enabled = false;
                this.ShowAlert(TxtNoChannelsAvailable, string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
                return;
            }

            // Picks the first site whose ParentSourceId equals Guid.Empty; a null ParentSourceId
            // does not match. With no match FirstOrDefault gives the default pair, whose Key is
            // Guid.Empty, which the next check catches.
            var viableMasterSite = _controller.Data.Sites[_siteId].ManagedSites.FirstOrDefault(x => x.Value.DataSource.ParentSourceId == Guid.Empty);
            if (viableMasterSite.Key == Guid.Empty)
            {
                this.ShowAlert("Error Occured", string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
                return;
            }
            
            // The new model only knows its parent's name and id; the dialog fills in the rest.
            var c = new ManagedSiteModel
            {
                DataSource = new MilestoneDataSourceResource
                {
                    ParentName = viableMasterSite.Value.DataSource.Name,
                    ParentSourceId = viableMasterSite.Value.DataSource.SiteId
                }
            };

            var dr = new SiteConfigurationDialog();
            dr.Initialize(_siteId, _controller.SiteDialog, c, viableMasterSite.Value, GetLimit());

            if (dr.ShowDialog() != DialogResult.OK)
                return;

            c = dr.ManagedSite;
            var channelName = c?.DataSource?.Name;
            this.ShowAlert("Successfully Added " + channelName, string.Empty, NotificationType.MessageSuccess, NotificationPosition.BottomRight);

            LoadChannelsManSetup(false, true);
        }

        private void OnEditChannelManEvent(object sender, ManagedSiteEventArgs e)
        {
            // The event messenger is shared by every instance, so events for other sites are
            // ignored.
            if (e.SiteId != _siteId)
                return;

            _controller.Data.Sites[_siteId].ManagedSites.TryGetValue(e.ManagedSiteId, out var channelMan);

            if (channelMan == null)
            {
                var message = "An error occured while editing the selected Channel";
                this.ShowAlert(message, string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
                Logger.Error(message);

                return;
            }

            ManagedSiteModel masterChannelMan = null;
            // A parent is looked up only for a non-empty ParentSourceId, and the indexer requires
            // that parent to be present in the same dictionary.
            if (channelMan.DataSource.ParentSourceId != null &&
                channelMan.DataSource.ParentSourceId != Guid.Empty)
            {
                masterChannelMan = _controller.Data.Sites[_siteId].ManagedSites[
                    channelMan.DataSource.ParentSourceId.Value];
            }

            var dr = new SiteConfigurationDialog();
            dr.Initialize(_siteId, _controller.SiteDialog, channelMan, masterChannelMan, GetLimit());

            if (dr.ShowDialog() != DialogResult.OK)
                return;

            channelMan = dr.ManagedSite;
            var channelManName = channelMan?.DataSource?.Name;
            this.ShowAlert("Successfully Configured " + channelManName, string.Empty, NotificationType.MessageSuccess, NotificationPosition.BottomRight);

            LoadChannelsManSetup(false, true);
        }

        private void OnDeleteChannelEvent(object sender, ManagedSiteEventArgs e)
        {
            // Same filter as the edit handler: only this control's site is handled.
            if (e.SiteId != _siteId)
                return;

            var worker = new BackgroundWorker
            {
                WorkerSupportsCancellation = true
            };

            try
            {
                var channelManToDelete = _controller.Data.Sites[_siteId].ManagedSites[e.ManagedSiteId];

                // True only when ParentSourceId is exactly Guid.Empty, the parent site; a null
                // value gives false.
                var hasSites = channelManToDelete.DataSource.ParentSourceId != null &&
                               channelManToDelete.DataSource.ParentSourceId == Guid.Empty;

                var dr = new RemoveSiteDialog(channelManToDelete.DataSource.Name, hasSites);
                if (dr.ShowDialog() != DialogResult.OK)
                    return;

                // Filled on the worker thread and read in the completion handler once DoWork has
                // ended.
                var deletedChannels = new List<Guid>();

                worker.DoWork += (o, args) =>
                {
                    // Reset per run so failures of an earlier delete are not counted again.
                    _deleteFailures = 0;
                    // A managed site, or one with a null ParentSourceId, is deleted alone and
                    // synchronously; deleting the parent falls through and deletes every loaded
                    // data source, the parent included.
                    if (channelManToDelete.DataSource.ParentSourceId != Guid.Empty)
                    {
                        deletedChannels.Add(channelManToDelete.DataSource.SiteId);
                        var delete = _controller.DataSource.DeleteDataSource(_siteId, channelManToDelete.DataSource);
                        // DeleteDataSource returns a non-empty string when it fails.
                        if (!string.IsNullOrEmpty(delete)) _deleteFailures++;
                        return;
                    }

                    // The counter is set before any item is queued, so an item finishing early
                    // cannot reach zero first.
                    _tasksRemaining = _controller.Data.Sites[_siteId].ManagedSites.Count;
                    deletedChannels.AddRange(_controller.Data.Sites[_siteId].ManagedSites.Keys.ToList());
                    _event = new ManualResetEvent(false);
                    // ElementAt(i) walks the same unchanged dictionary as the Keys copy above, so
                    // each queued data source matches the id at the same index.
                    for (var i = 0; i < deletedChannels.Count; i++)
                    {
                        var dataSource =
                            _controller.Data.Sites[_siteId]
                                .ManagedSites
                                .ElementAt(i).Value.DataSource;

                        ThreadPool.QueueUserWorkItem(DeleteDataSource, dataSource);
                    }

                    // Blocks the worker thread, not the UI, until the last delete sets the event.
                    _event.WaitOne();
                };

                worker.RunWorkerCompleted += (o, args) =>
                {
                    // Removal events are raised on the UI thread, in RunWorkerCompleted, for every
                    // captured id, whether or not the individual delete succeeded; the reload below
                    // adds back any site that is still there.
                    foreach (var c in deletedChannels)
                    {
                        ManagedSiteEventMessenger.RaiseSiteRemovedEvent(new ManagedSiteEventArgs(_siteId, c));
                    }

                    LoadingHelper.HideAllLoadingDialogs(this);
                    // A failure is reported when any delete returned an error or counted an
                    // exception, or when DoWork itself threw.
                    if (_deleteFailures > 0 || args.Error != null)
                        this.ShowAlert($"{channelManToDelete?.DataSource?.Name} could not be deleted", string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
                    else
                        this.ShowAlert($"{channelManToDelete?.DataSource?.Name} successfully deleted", string.Empty, NotificationType.MessageSuccess, NotificationPosition.BottomRight);
                    LoadChannelsManSetup(false, true);
                };

                if (!worker.IsBusy)
                    worker.RunWorkerAsync();

                // Opened after the worker starts; the completion handler closes it before showing
                // the result alert.
                LoadingHelper.ShowLoadingDialog(this, "Please wait...", hasSites ? TxtDeletingParentSite : TxtDeletingManagedSites, true);

            }
            catch (Exception exception)
            {
                worker.CancelAsync();

                Logger.Error("An error occured while deleting");
                Logger.Error(exception.Message);

                this.ShowAlert("Error Occured", string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
                LoadingHelper.HideAllLoadingDialogs(this);
            }
        }

        /// <summary>
        /// Exceptions count as failures like an error string does, and the decrement in finally
        /// keeps the countdown reaching zero.
        /// </summary>
        private void DeleteDataSource(object o)
        {
            try
            {
                var dataSource = o as MilestoneDataSourceResource;

                var c = _controller.DataSource.DeleteDataSource(_siteId, dataSource);
                if (!string.IsNullOrEmpty(c)) Interlocked.Increment(ref _deleteFailures);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                Interlocked.Increment(ref _deleteFailures);
            }
            finally
            {
                if (Interlocked.Decrement(ref _tasksRemaining) <= 0)
                    _event.Set();
            }
        }

        private void BtnSForceEmailClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The send runs synchronously on the UI thread; the button is hidden for its duration.
            btnSForceEmail.Visible = false;
            try
            {
                // On success the button stays hidden and the thank-you label and check glyph show
                // instead.
                if (_controller.Email.SendChannelSalesContactEmail())
                {
                    lblEmailConfirmation2.Visible = true;
                    lblEmailConfirmation1.Visible = true;
                }
                else
                {
                    // On a false result the button returns so the user can retry.
                    btnSForceEmail.Visible = true;
                    this.ShowAlert(TxtSendingEmail, string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
                }
            }
            catch (Exception exception)
            {
                Cursor = Cursors.Default;
                btnSForceEmail.Visible = true;
                this.ShowAlert(TxtSendingEmail, string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
                Logger.Error(exception);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only DoLoadSetupCompleted calls this, after LoadChannelsManSetup has detached both
        /// handlers, so each handler is attached once per load.
        /// </summary>
        private void SubscribeChannelManagerEvents()
        {
            ManagedSiteEventMessenger.EditSite.Selected += OnEditChannelManEvent;
            ManagedSiteEventMessenger.DeleteSite.Selected += OnDeleteChannelEvent;
        }

        private void UnSubscribeChannelManagerEvents()
        {
            ManagedSiteEventMessenger.EditSite.Selected -= OnEditChannelManEvent;
            ManagedSiteEventMessenger.DeleteSite.Selected -= OnDeleteChannelEvent;
        }

        /// <summary>
        /// Adds up the decrypted channel count of every loaded site and subtracts it from the
        /// license total, never going below zero: 16 licensed channels with sites using 4 and 8
        /// leaves 4; sites using 20 leave 0.
        /// </summary>
        private int GetLimit()
        {
            var count = 0;
            foreach (var site in _controller.Data.Sites[_siteId].ManagedSites)
            {
                count += GetSiteLimit(site.Value.SiteConfiguration.EncryptedLicenseCount);
            }

            return Math.Max(_controller.License.ChannelCount - count, 0);
        }

        private int GetSiteLimit(string s)
        {
            // A null value counts as 0; decrypted text that is not an integer makes int.Parse
            // throw a FormatException.
            return int.Parse(s != null ? _controller.Encrypt.Decrypt(s) : "0");
        }

        private bool HasChannelManagerLicense()
        {
            return _controller.License.HasMultiSiteManagement;
        }

        private void DisplayLicenseNotification()
        {
            // Fills the shared banner with the license texts, disables adding and brings the
            // managed card panel to the front over the loading picture.
            lblCloseEmail.Text = TxtFeatureNotAvailableForProfessionalLicense;
            lblEmailConfirmation.Text = TxtOopsYouNeedACorporateLicWhenUsingAMultiSiteMann;
            pnlConfigureEmailContainer.Visible = true;
            pnlConfigureEmailContainer.BringToFront();
            btnAddManagedSite.Enabled = false;
            DisplayManagedSitesLoading(false);
            fpManagedSites.BringToFront();
        }

        private void DisplayAddSiteButton(bool displayBtn)
        {
            // Enabling hides the banner; disabling shows it with the no-channels texts.
            btnAddManagedSite.Enabled = displayBtn;

            if (displayBtn)
            {
                pnlConfigureEmailContainer.Visible = false;
                pnlConfigureEmailContainer.SendToBack();
            }
            else
            {
                lblCloseEmail.Text = TxtNoChannelsAvailable;
                lblEmailConfirmation.Text = TxtOopsLooksLikeYouDontHaveEnoughChannels;
                pnlConfigureEmailContainer.Visible = true;
                pnlConfigureEmailContainer.BringToFront();
            }
        }

        private void DisplayLoading(bool displayLoading)
        {
            DisplayMasterSiteLoading(displayLoading);
            DisplayManagedSitesLoading(displayLoading);
        }

        /// <summary>
        /// Sends the picture back before changing its visibility; when showing, it is brought to
        /// the front over the parent area and the configure button is disabled. Hiding does not
        /// re-enable that button; IsNoManagedSitesRecord does.
        /// </summary>
        private void DisplayMasterSiteLoading(bool displayLoading)
        {
            pbMasterSiteLoading.SendToBack();
            pbMasterSiteLoading.Visible = displayLoading;

            if (!displayLoading) 
                return;

            btnConfigMasterSite.Enabled = false;
            pbMasterSiteLoading.BringToFront();
        }

        private void DisplayManagedSitesLoading(bool displayLoading)
        {
            pbManagedSitesLoading.SendToBack();
            pbManagedSitesLoading.Visible = displayLoading;

            if (!displayLoading)
                return;

            // The add button is disabled while loading; ConfigureMasterButton re-enables it when a
            // parent exists.
            btnAddManagedSite.Enabled = false;
            pbManagedSitesLoading.BringToFront();
        }

        private void IsNoManagedSitesRecord()
        {
            // With no sites the parent area shows the configure prompt and an enabled configure
            // button; otherwise the button and overlay are hidden.
            if (_controller.Data.Sites[_siteId].ManagedSites.Count == 0)
            {
                btnConfigMasterSite.Enabled = true;
                btnConfigMasterSite.Visible = true;
                lblNoManagedSitesAvailable.Text = TxtParentNotConfigured;
                lblTodoAddSites.Text = TxtClickConfigMasterSite;
                pnlManagedSites.Visible = true;
                pnlManagedSites.BringToFront();

                return;
            }

            btnConfigMasterSite.Visible = false;
            pnlManagedSites.Visible = false;
            pnlManagedSites.SendToBack();
        }

        private void ConfigureMasterButton()
        {
            // Without the license the managed area keeps the state set by
            // DisplayLicenseNotification, including the disabled add button.
            if (!HasChannelManagerLicense())
                return;

            // No sites: adding is disabled and the lower overlay asks to configure the parent
            // first.
            if (_controller.Data.Sites[_siteId].ManagedSites.Count == 0)
            {
                btnAddManagedSite.Enabled = false;
                lblTobeginConfigMasterSite.Text = TxtParentNotConfigured;
                lbltoBeginConfigureChannelMan.Text = TxtClickConfigMasterSite;
                pnlMasterSitesNotConfigured.Visible = true;
                pnlMasterSitesNotConfigured.BringToFront();

                return;
            }

            var count = _controller.Data.Sites[_siteId].ManagedSites.Count;
            _controller.Data.Sites[_siteId].ManagedSites.TryGetValue(_siteId, out var site);
            if (site != null)
            {
                // The parent alone (count 1) shows the add-managed-site prompt; with more sites
                // the overlay is hidden. Both enable adding.
                if (site.DataSource.ParentSourceId == Guid.Empty)
                {
                    btnAddManagedSite.Enabled = true;
                    if (count == 1)
                    {
                        lblTobeginConfigMasterSite.Text = TxtNoManagedSitesAdded;
                        lbltoBeginConfigureChannelMan.Text = TxtClickAddManagedSite;
                        pnlMasterSitesNotConfigured.Visible = true;
                        pnlMasterSitesNotConfigured.BringToFront();

                        return;
                    }

                    pnlMasterSitesNotConfigured.Visible = false;
                    pnlMasterSitesNotConfigured.SendToBack();

                    return;
                }
            }

            // No entry keyed by _siteId, or one whose ParentSourceId is not Guid.Empty, disables
            // adding and hides the overlay.
            btnAddManagedSite.Enabled = false;
            pnlMasterSitesNotConfigured.Visible = false;
            pnlMasterSitesNotConfigured.SendToBack();
        }
        #endregion
        //-----------------------------------------------------
        #region EVENT(s)
        private void DoLoadSetup(object sender, DoWorkEventArgs e)
        {
            //Check API
            CheckMasterSiteComms();

            // When the ping fails the worker stops here and ManagedSites stays as emptied by
            // LoadChannelsManSetup.
            if (!_controller.Data.Sites[_siteId].TorneTroReachable)
                return;

            _controller.Data.Sites[_siteId].ManagedSites = new Dictionary<Guid, ManagedSiteModel>();
            var dataSources = _controller.DataSource.GetDataSources(_siteId);

            // The fetched dictionary replaces the empty one; the completion handler builds cards
            // from it.
            _controller.Data.Sites[_siteId].ManagedSites = dataSources;

            if (dataSources.Any())
            {
                // Set before queuing, as in the delete path, so the countdown cannot reach zero
                // early.
                _tasksRemaining = dataSources.Count;
                _event = new ManualResetEvent(false);
                for (int i = 0; i < dataSources.Count; i++)
                {
                    var dataSource = dataSources.ElementAt(i).Value.DataSource;
                    bool queued = ThreadPool.QueueUserWorkItem(FetchDataSourceConfiguration, dataSource);
                }

                // Blocks the worker until every configuration load has decremented the counter.
                _event.WaitOne();
            }

            // Holds the worker another 1500 ms whenever the server answered, before the completion
            // handler runs.
            Task.Delay(1500).Wait();
        }

        private void DoLoadSetupCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cards and event handlers are added only when the load produced sites.
            if (_controller.Data.Sites[_siteId].ManagedSites.Any())
            {
                LoadSites();
                SubscribeChannelManagerEvents();
            }
            
            // Both state methods set the buttons before the loaders are hidden; hiding the loaders
            // changes no button state, so these settings remain.
            IsNoManagedSitesRecord();
            ConfigureMasterButton();

            DisplayLoading(false);

            LoadingHelper.HideAllLoadingDialogs(this);

            Logger.Info($"Finished loading site {_siteId}");

            // Raised after every load, including one where the server did not answer.
            HealthStatusEventMessenger.RaiseManagedParentStatusChange(new HealthStatusEventArgs(_siteId));
            HealthStatusEventMessenger.RaiseTorneTroStatusChange(new HealthStatusEventArgs(_siteId));
        }
        #endregion
    }
}
