/*
 * Runs the main tabbed window, in which a pinned overview tab sits at index 0 and each further tab
 * hosts the toolbox for one logged-in site. A login starts from a startup call, a new-tab click or
 * a managed-site request: IApplicationController_AddNewTabEvent makes a connecting tab and a login
 * dialog, InitServerContentEvent_TaskComplete builds the toolbox once server content has loaded,
 * and LoginDialog_FormClosed either tears the attempt down or calls ShowQuaneBex to place the
 * toolbox in the tab. _siteTabMap links each tab's Guid name to its site id, and its entries
 * decide when a server connection is closed. The flags _isStart, _disposeDisabled and
 * _isFormActive are shared by the handlers to block a second login, to silence events during
 * removals done in code, and to separate the first login from later ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Constants;
using ManagementToolbox.Controllers.Application;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Controls.Global;
using ManagementToolbox.Controls.Login;
using ManagementToolbox.Controls.Settings;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using ManagementToolbox.Extensions;
using ManagementToolbox.Views;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using VideoOS.Platform.SDK;
using ManagementToolbox.Helpers;
namespace ManagementToolbox
{
    public partial class ConnectorApp : RadTabbedForm
    {
        #region Private Fields

        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Supplies the login, license, settings and global view controllers that every login and
        /// dialog here uses.
        /// </summary>
        private readonly IApplicationController _controller;

        /// <summary>
        /// A fresh Guid for each login attempt; it becomes the connecting tab's Name, the toolbox's
        /// Name and the key in _siteTabMap.
        /// </summary>
        private Guid _connectingTabName;

        /// <summary>
        /// Name of the site tab last activated; empty or null while the overview tab is shown, so
        /// SwitchSelectedTab knows whether to hide the overview or deactivate a previous tab.
        /// </summary>
        private string _selectedTab;

        /// <summary>
        /// Tab name to site id; several tabs can point at one site, and a site's connection is
        /// closed only when its last entry is gone.
        /// </summary>
        private Dictionary<Guid, Guid> _siteTabMap;

        /// <summary>
        /// Toolbox built when server content has loaded. It stays set until ShowQuaneBex places it
        /// in a tab, and null means the login produced no toolbox.
        /// </summary>
        private QuaneBex _quaneBex;

        private RadTabbedFormControlTab _tabConnecting;

        private BoringLoginDialog _loginDialog;

        private PreviewBanner _previewBanner;

        /// <summary>
        /// True while a login is in progress; TabAdded and OpenManagedSiteTab return at once while
        /// it is set, so only one connecting tab exists at a time.
        /// </summary>
        private bool _isStart;

        /// <summary>
        /// Set around tab removals done in code so TabRemoving skips its prompt and cleanup, and
        /// selection and closing handlers do nothing.
        /// </summary>
        private bool _disposeDisabled;

        /// <summary>
        /// False until ShowQuaneBex finishes the first login; until then the login dialog is modal
        /// and a failed login closes the application.
        /// </summary>
        private bool _isFormActive;

        private System.ComponentModel.IContainer components;

        private RadTabbedFormControl MTTabs;

        private ImageList imgListApp;

        private Office2013LightTheme office2013LightTheme;

        private RadTabbedFormControlTab overviewTab;

        private RadDesktopAlert radDesktopAlert;

        private GlobalOverview globalOverview;

        private RadButtonElement settingsButton;

        private RadButtonElement aboutButton;

        #endregion

        #region Constructor

        public ConnectorApp(IApplicationController controller)
        {
            _controller = controller;

            InitializeComponent();

            AllowAero = false;

            // Created before any tab event can reach ShowQuaneBex or RemoveTab, which both use it.
            this._siteTabMap = new Dictionary<Guid, Guid>();

            Icons.InitializeIcons(imgListApp);

            // The form stays hidden and fully transparent until the first login succeeds.
            // ShowQuaneBex then fades it in.
            Opacity = 0;

            Visible = false;

            // Runs after InitializeComponent because it needs MTTabs and globalOverview to exist.
            SetControlBoxAndGlobalControlBehavior();

            // Lets other code select an existing site tab or start a login for a managed site
            // address.
            BoringTabMessenger.OpenTabRequestEvent.TabEventChange += OpenTab;
            BoringTabMessenger.OpenManagedSiteTab.TabEventChange += OpenManagedSiteTab;
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Starts the first login with no existing tab and no address; _isStart is set first, as
        /// every caller of IApplicationController_AddNewTabEvent does.
        /// </summary>
        private void LoginController_AddNewTabEvent(object sender, EventArgs e)
        {
            _isStart = true;
            IApplicationController_AddNewTabEvent(null, null);
        }

        private void SetControlBoxAndGlobalControlBehavior()
        {
            // Allow Double buffer for the tab control for smoother drawing
            var fieldInfo = typeof(RadTabbedFormControl).InvokeMember("DoubleBuffered",
                           System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
                           null,
                           MTTabs,
                           new object[] { true });

            // Allow Double buffer for Global Controle for smother design when drawing
            typeof(UserControl).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
                null,
                globalOverview,
                new object[] { true });
        }

        /// <summary>
        /// Called after the connecting tab and login dialog are created, since both must exist for
        /// their DoubleBuffered property to be set.
        /// </summary>
        private void SetTabProperties()
        {
            // Allow Double buffer for the connecting tab and the login dialog
            var fieldInfo = typeof(RadTabbedFormControlTab).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
                null,
                _tabConnecting,
                new object[] { true });

            fieldInfo = typeof(Form).InvokeMember("DoubleBuffered",
               System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
               null,
               _loginDialog,
               new object[] { true });
        }

        private void OpenTab(object sender, BoringTabEventArgs e)
        {
            // GetTab compares tab Tags, which ShowQuaneBex sets to the site id, so the first tab
            // for that site is selected.
            var loggedInSiteTab = GetTab(e.SiteId.ToString());
            if (loggedInSiteTab != null)
            {
                MTTabs.SelectedTab = loggedInSiteTab;
                ToggleTabActiveState(true);
            }
        }

        private void OpenManagedSiteTab(object sender, BoringTabEventArgs e)
        {
            // Ignored before the first login and while another login is running.
            if (!_isFormActive || _isStart == true)
            {
                return;
            }


            _isStart = true;
            // Plug-ins of the tab being left are switched off before the new login tab takes over.
            ToggleTabActiveState(false);

            IApplicationController_AddNewTabEvent(null, e.ManagedSiteAddress);
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            var aboutForm = new AboutForm(_controller.License);
            var result = aboutForm.ShowDialog();
        }

        /// <summary>
        /// newTab is a tab the control already added through its new-tab button; null means a tab
        /// has to be created and added here.
        /// </summary>
        private void IApplicationController_AddNewTabEvent(RadTabbedFormControlTab newTab, Uri managedSiteAddress = null)
        {
            _connectingTabName = Guid.NewGuid();

            // Close and new-tab buttons stay hidden during the login and are shown again when the
            // dialog closes, whichever way it ends.
            MTTabs.ShowTabCloseButton = false;
            MTTabs.ShowNewTabButton = false;

            _tabConnecting = newTab ?? new RadTabbedFormControlTab("Connecting....");
            _tabConnecting.BackColor = Color.White;
            _tabConnecting.Name = _connectingTabName.ToString();

            if (newTab == null)
            {
                MTTabs.Tabs.Add(_tabConnecting);
            }

            MTTabs.SelectedTab = _tabConnecting;

            // Subscribed once per attempt; every exit path unsubscribes it so a later
            // content-loaded event cannot build a toolbox for a finished attempt.
            BoringLoginEvent.InitServerContentEvent.TaskComplete += InitServerContentEvent_TaskComplete;

            _loginDialog = new BoringLoginDialog { Name = "LoginScreen" };
            _loginDialog.SetController(_controller.LoginController, _isFormActive, managedSiteAddress);
            _loginDialog.FormClosed += LoginDialog_FormClosed;

            SetTabProperties();

            BoringLoginEvent.RaiseConnectingEvent();

            // Once the form is shown, the dialog is embedded in the tab as a child control instead
            // of opening as its own window.
            if (_isFormActive)
            {
                if (_controller.License.TabFeatureInPreviewPeriod)
                {
                    _previewBanner = new PreviewBanner($"The TAB feature is the Preview Period. It will be active until {_controller.License.TabFeaturePreviewExpireDate:d}");
                    _tabConnecting.Controls.Add(_previewBanner);
                    _previewBanner.Dock = DockStyle.Top;
                }

                _loginDialog.TopLevel = false;
                _loginDialog.Visible = true;

                // Horizontal centre uses the form width, vertical the tab height; a 1345-wide form
                // and 400-wide dialog give x = 672 - 200 = 472.
                var xPosition = (Width / 2) - (_loginDialog.Width / 2);
                var yPosition = (_tabConnecting.Height / 2) - (_loginDialog.Height / 2);

                _loginDialog.Location = new Point(xPosition, yPosition);
                _tabConnecting.Controls.Add(_loginDialog);

                _loginDialog.Show();
            }
            else
            {
                // At startup the dialog is modal, so ShowDialog blocks until
                // LoginDialog_FormClosed has run.
                _loginDialog.BringToFront();

                _loginDialog.Activate();
                _loginDialog.FadeIn(5);
                _loginDialog.ShowDialog();
            }
        }

        private void LoginDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_previewBanner != null)
            {
                _previewBanner.Hide();
            }

            // An attempt fails when the dialog was not accepted or the login model reports no
            // connection.
            if (_loginDialog.DialogResult != DialogResult.OK ||
                !_controller.LoginController.Login.LoginModel.IsConnected)
            {
                _isStart = false;
                BoringLoginEvent.InitServerContentEvent.TaskComplete -= InitServerContentEvent_TaskComplete;
                if (!_isFormActive)
                {
                    // Closing the Application
                    ApplicationHelper.CloseApplication();
                }
                else
                {
                    // The server is removed from the SDK only when no map entry points at
                    // this site.
                    if (_controller.LoginController.Login != null && _quaneBex != null && _siteTabMap.Count(x => IsCorrespondingSite(x)) == 0)
                    {
                        VideoOS.Platform.SDK.Environment.RemoveServer(_quaneBex.SiteId);
                    }

                    // The connecting tab is expected last, so Count - 2 is the tab before it; it
                    // is selected only if it holds a toolbox.
                    var connectingTab = this.MTTabs.Tabs[this.MTTabs.Tabs.Count - 2];

                    if (connectingTab.Controls[connectingTab.Name] is QuaneBex)
                    {
                        this.MTTabs.SelectedTab = connectingTab;
                    }

                    this._tabConnecting.SuspendLayout();

                    // Keeps TabRemoving from prompting about the last site and keeps
                    // SelectedIndexChanged from switching tabs during this removal.
                    _disposeDisabled = true;
                    MTTabs.Tabs.Remove(this._tabConnecting);
                    _disposeDisabled = false;
                }

                MTTabs.ShowTabCloseButton = true;
                MTTabs.ShowNewTabButton = true;

                PinOverviewTab();
            }
            else
            {

                // The dialog is unhooked and disposed before ShowQuaneBex, and setting it to null
                // keeps RemoveTab from touching it again.
                if (_loginDialog != null)
                {
                    _loginDialog.FormClosed -= LoginDialog_FormClosed;
                    _loginDialog?.Dispose();
                    _loginDialog = null;

                }

                ShowQuaneBex();
            }
        }

        /// <summary>
        /// Turns the connecting tab into a site tab. With no toolbox the tab is dropped, and at
        /// startup the application closes.
        /// </summary>
        private void ShowQuaneBex()
        {
            // Raised before the null check, so listeners hear it for empty logins as well.
            BoringLoginEvent.RaiseConnectedEvent();

            MTTabs.ShowTabCloseButton = true;
            MTTabs.ShowNewTabButton = true;

            PinOverviewTab();

            // Null when server content never finished loading for this attempt.
            if (_quaneBex == null)
            {
                RemoveTab(this._tabConnecting, true);

                Logger.Error("No connection has been established!");
                _isStart = false;
                if (!_isFormActive)
                {
                    // Closing the Application
                    ApplicationHelper.CloseApplication();
                }
                return;
            }

            var key = _quaneBex.SiteId;
            // _connectingTabName is new for each attempt, so this Add cannot meet a duplicate key.
            _siteTabMap.Add(_connectingTabName, key);

            this._tabConnecting.Text = _quaneBex.LoginModel.Site.Name;
            // The Tag holds the site id; GetTab and GetTabsByServerAddress compare against its
            // ToString value.
            this._tabConnecting.Tag = key;

            _quaneBex.Tag = key;
            // Matching the tab's Name lets later lookups find the toolbox with
            // tab.Controls[tab.Name].
            _quaneBex.Name = this._tabConnecting.Name;
            this._tabConnecting.BackColor = Color.AliceBlue;
            _quaneBex.Location = new Point(0, 0);
            // Filling the tab and anchoring on all four sides makes the toolbox resize with the
            // tab.
            _quaneBex.Size = this._tabConnecting.Size;
            _quaneBex.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _quaneBex.IsActive = true;

            Logger.Info($"Tab Name ({this._connectingTabName}) - Header ({this._tabConnecting.Text}) with Site ID ({key}) and Address ({_quaneBex.LoginModel.ServerAddress}) and Master ID ({_quaneBex.LoginModel.MasterSite.ObjectId})");
            
            this._tabConnecting.Controls.Add(_quaneBex);

            UpdateGlobalOverview(_controller.LoginController.Login.LoginModel.MasterSite.ObjectId, _controller.GlobalView);

            _isStart = false;

            
            // Unhooking and clearing _quaneBex leave the next attempt starting with no toolbox.
            BoringLoginEvent.InitServerContentEvent.TaskComplete -= InitServerContentEvent_TaskComplete;
            _quaneBex = null;

            // Later logins end here; only the first one sizes, centres and fades in the hidden
            // form.
            if (_isFormActive) return;

            MinimumSize = new Size(590, 680);
            Size = new Size(1345, 880);

            WindowState = FormWindowState.Normal;

            StartPosition = FormStartPosition.CenterScreen;

            Activate();
            BringToFront();
            this.FadeIn(5);

            // Set last, so everything above still runs under startup rules.
            _isFormActive = true;
        }

        /// <summary>
        /// Tab 0 is the overview tab; it is re-pinned, with no close button and no dragging, each
        /// time the tab buttons come back after a login.
        /// </summary>
        private void PinOverviewTab()
        {
            this.MTTabs.Tabs[0].Item.IsPinned = true;
            this.MTTabs.Tabs[0].Item.CloseButton.Visibility = ElementVisibility.Hidden;
            this.MTTabs.Tabs[0].Item.AllowDrag = false;
        }

        /// <summary>
        /// Cleans up a tab that is still logging in or never got a toolbox, and removes it from the
        /// control only when removeTab is true.
        /// </summary>
        private void RemoveTab(RadTabbedFormControlTab tabToRemove, bool removeTab)
        {
            try
            {
                if (_loginDialog != null)
                {
                    // A dialog inside this tab is only hidden and dropped here, so the dispose
                    // step below runs only for a dialog that sits elsewhere.
                    if (tabToRemove.Controls.ContainsKey(_loginDialog.Name))
                    {
                        this._loginDialog.Hide();
                        _loginDialog = null;
                    }
                }

                // A tab Name that is not a Guid makes Parse throw; the catch logs it and resets
                // _disposeDisabled.
                var name = Guid.Parse(tabToRemove.Name);
                if (_siteTabMap.ContainsKey(name))
                {
                    _siteTabMap.Remove(name);
                }


                BoringLoginEvent.InitServerContentEvent.TaskComplete -= InitServerContentEvent_TaskComplete;

                _disposeDisabled = true;

                if (removeTab)
                {
                    MTTabs.Tabs.Remove(tabToRemove);
                }

                if (_loginDialog != null)
                {
                    _loginDialog.FormClosed -= LoginDialog_FormClosed;

                    _loginDialog.Dispose();
                    _loginDialog = null;
                }

                _disposeDisabled = false;
            }
            catch (Exception ex)
            {
                // Reset here as well so a failed removal does not leave tab events silenced.
                _disposeDisabled = false;
                Logger.Error(ex);
            }
        }

        private void UpdateGlobalOverview(Guid siteId, IGlobalViewController controller)
        {
            // The overview is initialized once, on the first login, and each later login only adds
            // its master site.
            if(!_isFormActive)
                globalOverview.Initialize(controller);
            
            globalOverview.AddSite(siteId);
        }

        /// <summary>
        /// Runs when server content has loaded for the current login and leaves the new toolbox in
        /// _quaneBex for ShowQuaneBex.
        /// </summary>
        private void InitServerContentEvent_TaskComplete(object sender, EventArgs e)
        {
            this._quaneBex = new QuaneBex();
            // A clone keeps the toolbox's login model apart from the shared login controller,
            // which the next login reuses.
            this._quaneBex.LoginModel = _controller.LoginController.Login.LoginModel.Clone();
            this._quaneBex.LoadAndInitialzeQuaneBex(_controller);
        }

        public void ToggleTabActiveState(bool active)
        {
            try
            {
                var currentTab = this.MTTabs.SelectedTab;

                // Overview and connecting tabs hold no control under the tab's name, so they are
                // left alone.
                var currentMTBoxInCurrentTab = currentTab.Controls[currentTab.Name] as QuaneBex;
                if (currentMTBoxInCurrentTab != null)
                {
                    if (active)
                    {
                        currentMTBoxInCurrentTab.ActivatePlugIns();
                    }
                    else
                    {
                        currentMTBoxInCurrentTab.DeActivatePlugIns();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as no selected tab are logged and the toggle is skipped.
                Logger.Info("Can't toggle active state " + active);
            }
        }

        private void MTtabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before the first login, with no selection, or during removals done in code,
            // switching is skipped.
            if (!_isFormActive || this.MTTabs.SelectedTab == null || _disposeDisabled)
            {
                return;
            }

            SwitchSelectedTab();
        }

        private void MTtabs_Selecting(object sender, RadTabbedFormControlCancelEventArgs e)
        {
        }

        private void SwitchSelectedTab()
        {
            // An empty _selectedTab means the overview was showing, so it is hidden instead of a
            // site tab being deactivated.
            if (!string.IsNullOrEmpty(_selectedTab))
            {
                GetToolBoxFromTab(_selectedTab)?.DeActivatePlugIns();

                var previousTab = MTTabs.Tabs.FirstOrDefault(FindTab);
                if (previousTab != null)
                {
                    previousTab.BackColor = Color.White;
                }
            }
            else
            {
                globalOverview.Visible = false;
            }

            // Going from site tab A to the overview deactivates A, shows the overview and empties
            // _selectedTab.
            if (MTTabs.SelectedTab == overviewTab)
            {
                globalOverview.Visible = true;
                _selectedTab = string.Empty;
                return;
            }

            var tabName = MTTabs.SelectedTab.Name;
            _selectedTab = tabName;
            GetToolBoxFromTab(tabName)?.ActivatePlugIns();
        }

        private void MTtabs_TabAdded(object sender, RadTabbedFormControlEventArgs e)
        {
            // Every caller of IApplicationController_AddNewTabEvent sets _isStart first, so a tab
            // that method adds cannot start a second login here.
            if (!_isFormActive || _isStart == true)
            {
                return;
            }

            _isStart = true;
            ToggleTabActiveState(false);

            // The tab the control just added becomes the connecting tab for a new login.
            e.Tab.Text = "Connecting....";

            IApplicationController_AddNewTabEvent(e.Tab);
        }

        private void COntrollersDll_TabRemoved(object sender, RadTabbedFormControlEventArgs e)
        {
        }

        private void MTtabs_TabRemoving(object sender, RadTabbedFormControlCancelEventArgs e)
        {
            if (_disposeDisabled) return;

            // A single map entry means this is the last site tab.
            if (_siteTabMap.Count == 1)
            {
                var result = this.ShowDialog("Close application", "This is the last open site. Closing it will close the application. Do you want to continue?", NotificationType.MessageError, NotificationButton.OkCancel);
                if (result == DialogResult.OK)
                {
                    e.Tab.Hide();
                    RemoveTab(e.Tab);

                    // Closing the Application
                    ApplicationHelper.CloseApplication();
                }
                // The removal is cancelled on either answer; on OK the application closes instead.
                e.Cancel = true;
            }
            else
            {
                e.Tab.Hide();
                RemoveTab(e.Tab);
            }
        }

        /// <summary>
        /// Cleans up a site tab that the control itself is removing; a tab with no toolbox is left
        /// to the control unchanged.
        /// </summary>
        private void RemoveTab(RadTabbedFormControlTab tab)
        {
            var selectedTab = new
            {
                TabTask = GetToolBoxFromTab(tab.Name)
            };

            if (selectedTab.TabTask == null) return;

            globalOverview.RemoveSite(selectedTab.TabTask.SiteId);

            var tabName = Guid.Parse(selectedTab.TabTask.Name);
            if (this._siteTabMap.ContainsKey(tabName))
            {
                _siteTabMap.Remove(tabName);
            }

            // The false argument leaves the tab in place, since the control is already removing
            // it.
            RemoveTab(tab, false);
            selectedTab.TabTask.Hide();

            _disposeDisabled = false;

            selectedTab.TabTask.DeActivatePlugIns();

            // Two tabs on site S: closing one leaves an entry for S and keeps the connection, and
            // closing the second closes it.
            if (!_siteTabMap.Any(v => v.Value.Equals(selectedTab.TabTask.SiteId)))
            {
                selectedTab.TabTask.CloseServerConnection();
            }
        }

        /// <summary>
        /// Returns the control named like the first tab with that name, or null when no tab
        /// matches, the control is not a toolbox, or the lookup throws.
        /// </summary>
        private QuaneBex GetToolBoxFromTab(string tabName)
        {
            try
            {
                foreach (var tab in MTTabs.Tabs)
                {
                    if (tab.Name.Equals(tabName))
                    {
                        return tab.Controls[tabName] as QuaneBex;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Can't find MIP SDK object for tab with name: " + tabName);
            }
            return null;
        }

        private List<QuaneBex> GetTabsByServerAddress(string serverAddress)
        {
            var result = new List<QuaneBex>();
            try
            {
                foreach (var tab in MTTabs.Tabs)
                {
                    // A tab whose Tag is null makes ToString throw; the catch logs it and returns
                    // the toolboxes found so far.
                    if (tab.Tag.ToString().Equals(serverAddress, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var mipSdk = GetToolBoxFromTab(tab.Name);
                        if (mipSdk != null)
                        {
                            result.Add(mipSdk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Can't find MIP SDK object for address with name: " + serverAddress);
            }

            return result;
        }

        /// <summary>
        /// Tags hold site ids, so tabName is a site id string; matching ignores case and skips tabs
        /// without a Tag.
        /// </summary>
        private RadTabbedFormControlTab GetTab(string tabName)
        {
            try
            {
                foreach (var tab in MTTabs.Tabs)
                {
                    if (tab.Tag != null)
                    {
                        if (tab.Tag.ToString().Equals(tabName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return tab;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Can't find Tab with name: " + tabName);
            }
            return null;
        }

        private void ConnectorApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Before the first login, or while a removal in code is running, the form closes
            // without asking.
            if (!_isFormActive || _disposeDisabled)
            {
                e.Cancel = false;
                return;
            }

            var tabCount = MTTabs.Tabs.Count;
            var response = _disposeDisabled ? DialogResult.Cancel : DialogResult.None;

            // Tab count includes the overview, so four tabs ask about three sites; with two or
            // fewer the close goes ahead without asking.
            if (!_disposeDisabled && tabCount > 2)
            {
                response = this.ShowDialog("Close application", string.Format("There are {0} open sites. Do you want to close all of them and exit the application?", tabCount - 1), NotificationType.MessageQuestion, NotificationButton.OkCancel);
            }

            e.Cancel = response == DialogResult.Cancel;

            if (!e.Cancel)
            {
                // _isStart blocks new logins and TabRemoving is unhooked, so clearing the tabs
                // runs no per-tab prompt or cleanup before all servers are removed.
                this.Hide();
                _isStart = true;
                _disposeDisabled = false;
                MTTabs.TabRemoving -= this.MTtabs_TabRemoving;
                MTTabs.TabRemoved -= this.COntrollersDll_TabRemoved;
                MTTabs.Tabs.Clear();
                // Making sure everything is disconnected and cleared
                VideoOS.Platform.SDK.Environment.RemoveAllServers();
                _disposeDisabled = false;
            }
        }

        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            var sessingsDialog = new SettingsDialog(_controller.SettingsController);
            var result = sessingsDialog.ShowDialog();
            // Only accepted settings are announced to other code and confirmed with an alert.
            if (result != DialogResult.OK) return;

            BoringEventMessenger.RaiseSettingsChanged();

            this.ShowAlert("The settings have been applied.", string.Empty,
                NotificationType.MessageSuccess, NotificationPosition.BottomRight);
        }

        private void MTtabs_TabDropping(object sender, RadTabbedFormControlItemDroppingEventArgs e)
        {
            // A drop with no target tab is cancelled, so tabs can only be reordered onto another
            // tab.
            if (e.TargetItem == null)
            {
                e.Cancel = true;
            }
        }
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion



        /// <summary>
        /// Reads _quaneBex, so it can only run while a toolbox exists.
        /// </summary>
        private bool IsCorrespondingSite(KeyValuePair<Guid, Guid> v)
        {
            var orgValue = v.Value;
            return orgValue.Equals(_quaneBex.SiteId);
        }

        /// <summary>
        /// Predicate for SwitchSelectedTab that finds the tab named in _selectedTab.
        /// </summary>
        private bool FindTab(RadTabbedFormControlTab t)
        {
            return t.Name.Equals(_selectedTab);
        }

        #endregion


    }
}
