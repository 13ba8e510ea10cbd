/*
 * A WinForms user control that shows details for one site, taking its data from an
 * IDetailsController. ShowDetails stores the site id, the controller and the requested tab in
 * fields, then dispatches on the tab to a setter that fills the matching page. SetNoneTab and
 * SetSystemTab each close device connections, select a page of tabControlDetails by index and hold
 * isInternalChange true while doing so. SetSystemTab fills its labels with totals summed over the
 * site's servers, so ShowDetails must supply siteId and controller first. Start and Pause switch
 * the update timer on and off through EnableUpdateTimer.
 */
namespace ManagementToolbox.Controls.App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    using TaltaVo.Models;

    using LogicNP.CryptoLicensing;

    using ManagementToolbox.Components;
    using ManagementToolbox.Controllers.Hardwares;
    using ManagementToolbox.Helpers;
    using ManagementToolbox.Providers.Utils;
    using ManagementToolbox.Providers.Utils.Info;

    using Telerik.WinControls.UI;

    using VideoOS.Platform.Background;

    using Timer = System.Timers.Timer;

    /// <summary>The details view.</summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class DetailsView : UserControl
    {
        #region Fields

        /// <summary>The log tool.</summary>
        protected static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// True only during the page switches in SetNoneTab and SetSystemTab, which set it before
        /// their work and clear it afterwards; the constructor also starts it at false.
        /// </summary>
        private bool isInternalChange;

        private HardwareModel currentHardware;

        private VideoOS.Platform.ConfigurationItems.Hardware currentConfHardware;

        /// <summary>
        /// Starts as System but is overwritten by every ShowDetails call, including calls whose tab
        /// value the switch does not handle.
        /// </summary>
        private DetailsViewTab tab = DetailsViewTab.System;

        /// <summary>
        /// This is System.Timers.Timer through the alias above, so its Elapsed event runs on a
        /// thread-pool thread rather than the UI thread; Start and Pause turn it on and off through
        /// EnableUpdateTimer.
        /// </summary>
        private Timer timer;

        private List<CustomRadTreeNode> extendedNodes;

        /// <summary>
        /// Assigned in ShowDetails; SetSystemTab reads controller.Data through it, so it must be
        /// set before any tab setter runs.
        /// </summary>
        private IDetailsController controller;

        /// <summary>
        /// Key used with controller.Data.Sites to pick the site whose servers are summed.
        /// </summary>
        private Guid siteId;

        private IContainer components;

        private RadPanel radPanel1;

        private Panel panelCpu;

        private Panel panelTemperature;

        private Panel panelSystem;

        private Panel panelMemory;

        private Label label1;

        private RadLabel lblTotalServers;

        private RadLabel radLabel1;

        private RadLabel radLabel2;

        private RadLabel radLabel3;

        private RadTextBox radTextBox1;

        private RadLabel lblTotalMicrophones;

        private RadLabel radLabel4;

        private RadLabel lblTotalSpeakers;

        private RadLabel radLabel5;

        private Panel panel1;

        private Panel panel2;

        private RadLabel lblTotalCameras;

        private RadLabel radLabel6;

        private Panel panel3;

        private Panel panel4;

        private RadLabel lblTotalMetadata;

        private RadLabel radLabel7;

        private RadLabel lblTotalOutputs;

        private RadLabel radLabel8;

        private RadLabel lblTotalInputs;

        private RadLabel radLabel9;

        private Panel panel5;

        private Panel panel6;

        private RadLabel radLabel10;

        private RadLabel radLabel11;

        private RadLabel radLabel12;

        private RadLabel radLabel13;

        private RadLabel radLabel14;

        private RadLabel radLabel15;

        private Panel panel7;

        private Panel panel8;

        private RadLabel radLabel16;

        private RadLabel radLabel17;

        private RadLabel radLabel18;

        private RadLabel radLabel19;

        private RadLabel radLabel20;

        private RadLabel radLabel21;

        private RadLabel radLabel22;

        private RadTextBox radTextBox2;

        private Panel panel9;

        private Panel panel10;

        private RadLabel radLabel23;

        private RadLabel radLabel24;

        private RadLabel radLabel25;

        private RadLabel radLabel26;

        private RadLabel radLabel27;

        private RadLabel radLabel28;

        private Panel panel11;

        private Panel panel12;

        private RadLabel radLabel29;

        private RadLabel radLabel30;

        private RadLabel radLabel31;

        private RadLabel radLabel32;

        private RadLabel radLabel33;

        private RadLabel radLabel34;

        private Panel panel13;

        private Panel panel14;

        private RadLabel radLabel35;

        private RadLabel radLabel36;

        private RadLabel radLabel37;

        private RadLabel radLabel38;

        private RadLabel radLabel39;

        private RadLabel radLabel40;

        private RadLabel radLabel41;

        private RadTextBox radTextBox3;

        private RadLabel radLabel42;

        private RadLabel radLabel43;

        private RadTextBox radTextBox4;

        private Panel panel15;

        private Panel panel16;

        private RadLabel lblTotalDevices;

        private RadLabel radLabel44;

        private RadLabel lblTotalHardware;

        private RadLabel radLabel45;

        private RadLabel lblTotalPluginDevices;

        private RadLabel radLabel46;

        private Panel panel17;

        private Panel panel18;

        private RadLabel radLabel47;

        private RadLabel radLabel48;

        private Label label2;

        private RadLabel radLabel49;

        private Label label3;

        private RadLabel radLabel50;

        private Label label4;

        /// <summary>
        /// Pages are chosen by position (0 in SetSystemTab, 4 in SetNoneTab), so reordering the
        /// pages in the designer changes what those setters show.
        /// </summary>
        private TabControl tabControlDetails;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private TabPage tabPage3;

        private TabPage tabPage4;

        private PictureBox pictureBox1;

        private PictureBox pictureBox2;

        private RadLabel radLabel51;

        private Panel panel19;

        private RadLabel radLabel52;

        private RadLabel radLabel53;

        private RadLabel iconDevicePlugin;

        private ToolTip toolTip1;

        private RadLabel radLabel54;

        private RadLabel radLabel55;

        private RadLabel radLabel56;

        private RadTextBox radTextBox5;

        private RadTextBox radTextBox6;

        private RadLabel radLabel57;

        private ToolTip toolTip2;

        private TabPage tabPage5;

        private RadLabel radLabel58;

        private RadLabel radLabel59;

        private RadTextBox radTextBox7;

        private RadLabel radLabel60;

        private RadLabel radLabel61;

        private RadTextBox radTextBox8;

        private Label label5;

        private RadLabel radLabel62;

        private Panel panel20;

        private RadLabel radLabel63;

        private RadLabel radLabel64;

        private RadTextBox radTextBox9;

        private RadLabel radLabel65;

        private RadTextBox radTextBox10;

        private RadLabel radLabel66;

        private RadLabel radLabel67;

        private RadLabel radLabel68;

        private RadLabel radLabel69;

        private RadLabel radLabel70;

        private RadLabel radLabel71;

        private RadLabel radLabel72;

        private RadLabel radLabel73;

        private RadPanel radPanel2;

        private RadLabel radLabel74;

        private Panel panel21;

        private Button button1;

        private Button button2;

        private Panel panel22;

        private RadButton radButton1;

        private RadButton radButton2;

        private Panel panel23;

        private Panel panel24;

        private RadButton radButton3;

        private RadButton radButton4;

        private Button button3;

        private Button button4;

        #endregion

        /// <summary>Initializes a new instance of the <see cref="DetailsView"/> class.</summary>
        public DetailsView()
        {
            // Must run first: the styling and glyph calls below use controls that
            // InitializeComponent creates, and those fields are null until it has run.
            this.InitializeComponent();

            this.isInternalChange = false;

            this.SetStylePanelsViews();

            // Sets the glyph icon of the plugin-device label at size 12, combining the two glyphs
            // given; the label must already exist, which the earlier InitializeComponent call
            // ensures.
            GlyphLabelFormatter.SetGlyphIcon(
                this.iconDevicePlugin,
                GlyphsFontAwesomeSolid.PlugWithBackground,
                GlyphsFontAwesomeBrandsDuotone.RasPberryPiDuo,
                12);
        }

        /// <summary>The set style panels views.</summary>
        private void SetStylePanelsViews()
        {
            // Low the flicker
            typeof(Panel).InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic,
                null,
                this.panelMemory,
                new object[] { true });

            // DoubleBuffered is a protected member of Control, so it cannot be set from outside
            // through a normal property access; the NonPublic, Instance and SetProperty binding
            // flags let reflection set it to true on each panel, as the call above does for
            // panelMemory.
            typeof(Panel).InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic,
                null,
                this.panelCpu,
                new object[] { true });

            // Same reflective call, applied to panelSystem.
            typeof(Panel).InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic,
                null,
                this.panelSystem,
                new object[] { true });

            // Same reflective call for panelTemperature, the last of the four panels given double
            // buffering.
            typeof(Panel).InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic,
                null,
                this.panelTemperature,
                new object[] { true });
        }

        /// <summary>Starts this instance.</summary>
        public void Start()
        {
            // Turns the update timer on; the control makes no other state change when started.
            this.EnableUpdateTimer(true);
        }

        /// <summary>Pauses this instance.</summary>
        public void Pause()
        {
            // Turns the update timer off; stored site, controller and tab stay as they are, so
            // Start can resume with them.
            this.EnableUpdateTimer(false);
        }

        /// <summary>Shows the details.</summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="controller">The details controller.</param>
        /// <param name="tab">The tab to show.</param>
        /// <param name="selectedItem">The selectedItem</param>
        public void ShowDetails(Guid siteId, IDetailsController controller, DetailsViewTab tab, CustomRadTreeNode selectedItem)
        {
            // The three fields are stored before the switch because the tab setters read siteId
            // and controller rather than taking them as arguments.
            this.siteId = siteId;
            this.controller = controller;
            this.tab = tab;
            // Only the Server, Hardware and Device cases receive selectedItem; None and System
            // ignore it, so it may be null for those two tabs.
            switch (tab)
            {
                case DetailsViewTab.None:
                    this.SetNoneTab();
                    break;
                case DetailsViewTab.System:
                    this.SetSystemTab();
                    break;
                case DetailsViewTab.Server:
                    this.SetServerTab(selectedItem);
                    break;
                case DetailsViewTab.Hardware:
                    this.SetHardwareTab(selectedItem);
                    break;
                case DetailsViewTab.Device:
                    this.SetDeviceTab(selectedItem);
                    break;
                // An unlisted tab value changes no page or label, although the siteId, controller
                // and tab fields above were already replaced.
                default:
                    break;
            }
        }

        /// <summary>Closes the open connections.</summary>
        public void CloseConnections()
        {
            // Public entry point that only delegates to CloseDeviceConnections, the same step each
            // tab setter takes before switching pages.
            this.CloseDeviceConnections();
        }

        /// <summary>Sets the none tab.</summary>
        private void SetNoneTab()
        {
            // Raised before any work so that the page change below happens while the flag is true.
            this.isInternalChange = true;

            // Device connections are closed before showing the empty page, so nothing stays open
            // behind it.
            this.CloseDeviceConnections();

            // Index 4 selects the fifth page of tabControlDetails.
            this.tabControlDetails.SelectedIndex = 4;

            this.isInternalChange = false;
        }

        /// <summary>Sets the system tab.</summary>
        private void SetSystemTab()
        {
            this.isInternalChange = true;

            this.CloseDeviceConnections();

            // Looks up the current site's servers; each Sum below walks this sequence again, so
            // the totals take ten separate passes over it.
            var servers = controller.Data.Sites[siteId].Servers;

            // The server count uses plain ToString, while every total below goes through
            // StringFormatProvider.ToCultureFormatString.
            this.lblTotalServers.Text = servers.Count().ToString();
            // Each label shows one field summed over all servers of the site; for example, servers
            // reporting 3 and 5 cameras give 8, which is then passed to the culture formatter. An
            // empty server list gives 0 for every total.
            this.lblTotalCameras.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.CameraNumber));
            this.lblTotalMicrophones.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.MicrophoneNumber));
            this.lblTotalSpeakers.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.SpeakerNumber));
            this.lblTotalInputs.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.InputNumber));
            this.lblTotalOutputs.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.OutputNumber));
            this.lblTotalMetadata.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.MetadataNumber));
            this.lblTotalPluginDevices.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.PluginDeviceNumber));
            // Hardware and device totals are separate per-server counts, each summed on its own
            // rather than derived from the counts above.
            this.lblTotalHardware.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.HardwareNumber));
            this.lblTotalDevices.Text = StringFormatProvider.ToCultureFormatString(servers.Sum(k => k.DeviceNumber));

            // Index 0 selects the first page, the one holding the labels just filled.
            this.tabControlDetails.SelectedIndex = 0;

            // Cleared only after the page switch, so the flag covers the whole update.
            this.isInternalChange = false;
        }
    }
}
