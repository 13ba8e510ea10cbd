/*
 * Drives a license-activation wizard. A TabControl with hidden headers holds a home, trial,
 * activation and finish page, and the click handlers move between them by index while resizing the
 * window. Text-change handlers copy the trimmed name, email and key of the active field group into
 * shared fields. They enable the matching action button only when all three are filled.
 * ValidateLicense passes those fields to the license provider on a BackgroundWorker and, on
 * success, fills the finish page from the provider's properties. The _registered flag, written by
 * EnableButtons, decides which field group is read and which activation call is made.
 */
#region usings

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ManagementToolbox.Components;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Providers.Utils;

#endregion

namespace ManagementToolbox.Views
{
    public class LicenseForm : Form
    {
        /// <summary>
        /// The {0} slot is filled by the constructor with a phrase that depends on whether a trial
        /// is offered.
        /// </summary>
        private const string STR_WELCOME = "Thank you for {0} The QuaneBex. Activation is required to authenticate this copy of The QuaneBex. This wizard will guide you through the activation process.";
        private const string STR_BTN_FULL = "Activate License";
        private const string STR_HAVE_LICENSE = "To activate your full license of The QuaneBex, choose 'Activate License' to begin your activation process.";

        #region properties
    
        /// <summary>
        /// ValidateLicense sends these three values and the finish page displays them. Each holds
        /// whatever the most recent field check read, so it comes from whichever group of text
        /// boxes last raised TextChanged.
        /// </summary>
        private string _strName;
        private string _strEmail;
        private string _strKey;
        /// <summary>
        /// True while the activation page is in online mode, false in manual mode. EnableButtons
        /// writes it, and CheckBoxRegisterFields and ValidateLicense branch on it.
        /// </summary>
        private bool _registered = false;
        /// <summary>
        /// Window height used for the home page: 535 when no trial is offered, 605 otherwise.
        /// </summary>
        private int _intUnReg = 0;
        /// <summary>
        /// Window height for the entry pages. Manual mode adds 130 and the finish page adds 25 to
        /// it.
        /// </summary>
        private int _intRegistered = 0;
        /// <summary>
        /// Splitter distance that gives the online fields their room. Manual mode uses 25 instead.
        /// </summary>
        private int _intSplit = 0;

        private bool _trialAvailable;

        private readonly ILicenseProvider _licenseProvider;


        /// <summary>
        /// Written from the worker thread at the start of each activation with the type that was
        /// requested.
        /// </summary>
        public LicenseType LicenseTypeOption;

        /// <summary>
        /// Receives the exceptions caught both inside the worker and around its setup.
        /// </summary>
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region controls

        private IContainer components = null;
        private Panel pnlButtons;
        private Button btnRegActivate;
        private Button btnContinue;
        private Panel pnlMain;
        private TabControl tabCtrl;
        private TabPage tabHome;
        private TabPage tabActivate;
        private Panel pnlActivateBody;
        private Label lblKeyHint;
        private Label lblActivateInfo;
        private TextBox txtLicKey;
        private Label lblLicKey;
        private TextBox txtCompany;
        private Label lblCompany;
        private TextBox txtUserName;
        private Label lblUserName;
        private Panel panel3;
        private CustomLabelTransparent lblPurchaseDesc;
        private CustomLabelTransparent lblPurchaseTitle;
        private CustomLabelTransparent lblLeft_trial;
        private Panel panel2;
        private CustomLabelTransparent lblRegDesc;
        private CustomLabelTransparent lblRegTitle;
        private CustomLabelTransparent lblLeft_reg;
        private Label lblWelcome;
        private TabPage tabTrial;
        private Panel pnlTrialHeader;
        private Label lblTrialTitle;
        private PictureBox picTrial;
        private Panel pnlActivateHeader;
        private Label lblActivateTitle;
        private PictureBox picActivate;
        private Label lblActivateHeading;
        private Button btnNextHome;
        private Panel pnlTrialBody;
        private Label lblTrialHeading;
        private Label lblTrialInfo;
        private TextBox txtManualEmail;
        private Label lblManualEmail;
        private TextBox txtManualUserName;
        private Label lblManualUserName;
        private Panel panel1;
        private CustomLabelTransparent lblTrialDesc;
        private CustomLabelTransparent lblTrialTitleOption;
        private CustomLabelTransparent lblLeft;
        private Label lblManualKeyHint;
        private TextBox txtManualKey;
        private Label lblManualKey;
        private TabPage tabEnd;
        private Panel pnlEndHeader;
        private PictureBox picEnd;
        private Panel pnlEndBody;
        private Label lblDetails;
        private Panel pnlDetails;
        private Label lblSupport;
        private Label lblSupportCaption;
        private Label label7;
        private Label label8;
        private TextBox txtRegKey;
        private Label lblRegKey;
        private TextBox txtRegEmail;
        private Label lblRegEmail;
        private TextBox txtRegName;
        private Label lblRegName;
        private Label lblRegDetails;
        private Panel pnlActivated;
        private Label lblCheck;
        private Label lblActivated;
        private Button btnRegActivate_Trial;
        private Label lblVersionCaption;
        private Label lblVersion_End;
        private Label lblProductName;
        private Label lblEdition;
        private Button btnHomePageLicense;
        private Panel pnlHomeBody;
        private Panel pnlHomeHeader;
        private Label lblHomeTitle;
        private PictureBox picHome;
        private FlowLayoutPanel flowOptions;
        private Panel pnlEnd;
        private Label lblName_reg;
        private Label lblWelcomeReg;
        private SplitContainer splitContainer1;
        private RadioButton radBoxRadioButton1;
        private RadioButton radBoxRadioButton2;
        private Panel panel14;
        private Panel pnlManBtm;
        private Panel panel5;
        private TextBox txtEmail;
        private Label lblEmail;
        private TextBox txtUserName_Trial;
        private Label lblUserName_Trial;
        private Label lblManualInfo;
        private TextBox txtTrialKey;
        private Label lblTrialKey;
        private RichTextBox rtbManualInfo;
        private Panel pnlMachineCode;
        private TextBox txtManual;
        private Button btnManHash;
        private Label lblMachineCode;
        private Label lblSeparator;
        private Label lblEndSeparator;
        private Label lblChannelCaption;
        private Label lblChannelCount;
        private LinkLabel llProducts;

        #endregion

        #region constructors

        /// <summary>
        /// With trialAvailable false, the trial option is hidden and the returning-user banner
        /// replaces the welcome text. The home height shrinks from 605 to 535 to fit the two
        /// remaining options.
        /// </summary>
        public LicenseForm(ILicenseProvider licenseProvider, bool trialAvailable = true)
        {
            InitializeComponent();

            _licenseProvider = licenseProvider;
            // Starts in online mode, which matches radBoxRadioButton1 being checked by default in
            // InitializeComponent.
            _registered = true;
            _trialAvailable = trialAvailable;

            _intRegistered = 565;
            _intSplit = 220;

            if(!_trialAvailable)
            {
                panel1.Visible = false;
                pnlEnd.Visible = true;
                lblWelcomeReg.Text = Strings.STR_END_TEXT_3_BACK;
                lblName_reg.Text = Strings.STR_END_TITLE_BACK;
                lblWelcome.Visible = false;

                lblWelcome.Text = string.Format(STR_WELCOME, "Paid for");

                _intUnReg = 535;
            }
            else
            {
                pnlEnd.Visible = false;
                lblWelcome.Visible = true;

                lblWelcome.Text = string.Format(STR_WELCOME, "evaluating");

                _intUnReg = 605;
            }

            // Applies the layout for the home page. The splitter value only matters once the
            // activation page is shown.
            splitContainer1.SplitterDistance = _intSplit;
            Height = _intUnReg;
        }

        #endregion

        #region events

        #region goto button events

        /// <summary>
        /// Index 1 is the trial page, given the order in which tabs are added in
        /// InitializeComponent. EnableButtons is not called here, so _registered keeps its current
        /// value.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            tabCtrl.SelectedIndex = 1;
            btnNextHome.Visible = true;
            btnRegActivate_Trial.Visible = true;
            Height = _intRegistered;
        }

        /// <summary>
        /// Index 2 is the activation page. It always opens in online mode with splitter 220 and
        /// height 565.
        /// </summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            tabCtrl.SelectedIndex = 2;
            EnableButtons(true, _intSplit, _intRegistered);
            btnNextHome.Visible = true;
            btnRegActivate.Visible = true;
        }

        /// <summary>
        /// Opens the store page in the default browser and hides the paid activate button.
        /// </summary>
        private void panel3_Click(object sender, EventArgs e)
        {
            Process.Start("https://shop.example/#/checkout/1");
            btnRegActivate.Visible = false; //never mind, they're going to purchase
        }

        /// <summary>
        /// Despite its name, this handles TextChanged for all six text boxes on the activation
        /// page, online and offline.
        /// </summary>
        private void autoactivate_Click(object sender, EventArgs e)
        {
            this.CheckBoxRegisterFields();
        }

        /// <summary>
        /// Handles TextChanged for the trial page's name, email and key boxes.
        /// </summary>
        private void manualactivate_Click(object sender, EventArgs e)
        {
            this.CheckManualRegisterFields();
        }
        #endregion

        #region textbox events

        /// <summary>
        /// Trimming comes first, so a key of three spaces counts as empty and keeps the button
        /// disabled. The button turns on only when name, email and key all have visible text, for
        /// example "x", "y@z" and "K1".
        /// </summary>
        private void CheckBoxRegisterFields()
        {
            if (_registered)
            {
                this._strName = txtUserName.Text.Trim();
            }
            else
            {
                this._strName = txtUserName_Trial.Text.Trim();
            }


            // Online mode reads its email from txtCompany, the box labelled Email. Offline mode
            // reads txtEmail.
            this._strEmail = (_registered ? txtCompany : txtEmail).Text.Trim();
            this._strKey = (_registered ? txtLicKey : txtTrialKey).Text.Trim();

            if (string.IsNullOrEmpty(_strName) || string.IsNullOrEmpty(_strEmail) || string.IsNullOrEmpty(_strKey))
            {

                btnRegActivate.Enabled = false;

            }
            else
            {
                btnRegActivate.Enabled = true;
            }
        }

        /// <summary>
        /// Gates btnRegActivate_Trial, which is what the trial page's Start Trial button and the
        /// Enter key on that page use.
        /// </summary>
        private void CheckManualRegisterFields()
        {
            this._strName = txtManualUserName.Text.Trim();
            this._strEmail = txtManualEmail.Text.Trim();
            this._strKey = txtManualKey.Text.Trim();

            if (string.IsNullOrEmpty(_strName) || string.IsNullOrEmpty(_strEmail) || string.IsNullOrEmpty(_strKey))
            {

                btnRegActivate_Trial.Enabled = false;

            }
            else
            {
                btnRegActivate_Trial.Enabled = true;

            }
        }

        #endregion


        /// <summary>
        /// The machine code is generated only on the first switch to manual mode and kept
        /// afterwards. The layout then changes to splitter 25 and height 565 + 130 = 695, which
        /// makes room for the machine-code strip and the offline fields.
        /// </summary>
        private void btnManual_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtManual.Text))
            {
                string hashCode = new LogicNP.CryptoLicensing.CryptoLicense().GetLocalMachineCodeAsString();
                txtManual.Text = hashCode;
            }

            this.EnableButtons(false, 25, _intRegistered+130);
        }

        /// <summary>
        /// Handles a click on the online radio button and restores the online layout: splitter 220,
        /// height 565.
        /// </summary>
        private void btnManualHome_Click(object sender, EventArgs e)
        {
            this.EnableButtons(true, _intSplit, _intRegistered);
        }

        #region enable buttons

        /// <param name="auto">true = auto activation, false = manual activation</param>
        private void EnableButtons(bool auto, int splitterDistance,int height)
        {
            // Both radio buttons are set explicitly because they sit in different split panels.
            // WinForms does not group them automatically, so checking one would not clear the
            // other. The height is applied before the splitter distance.
            _registered = auto;
            radBoxRadioButton1.Checked = auto;
            panel14.Visible = auto;
            radBoxRadioButton2.Checked = !auto;
            pnlManBtm.Visible = !auto;
            panel5.Visible = !auto;
            Height = height;
            splitContainer1.SplitterDistance = splitterDistance;
        }
        #endregion


        #region generate code
        /// <summary>
        /// Copies the machine code so the user can send it to support for a manual activation key.
        /// </summary>
        private void btnManHash_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtManual.Text);
        }

        /// <summary>
        /// The Back button. It resets to online mode and the home page and hides all three action
        /// buttons. The height is assigned again after EnableButtons with the same _intUnReg value.
        /// </summary>
        private void panel4_3_Click(object sender, EventArgs e)
        {
            EnableButtons(true, _intSplit, _intUnReg);
            btnRegActivate.Visible = false;
            btnRegActivate_Trial.Visible = false;
            btnNextHome.Visible = false;
            tabCtrl.SelectedIndex = 0;
            Height = _intUnReg;
        }
        #endregion

        /// <summary>
        /// Paid activation, used by the button on the activation page and by Enter when the trial
        /// button is hidden.
        /// </summary>
        private void btnRegActivate_Click(object sender, EventArgs e)
        {
            ValidateLicense(LicenseType.Paid);

        }

        private void btnRegActivate_Trial_Click(object sender, EventArgs e)
        {
            ValidateLicense(LicenseType.Trial);
        }

        /// <summary>
        /// Only one branch calls ActivateLicenseOffline: a Trial request made while in manual mode.
        /// Every other combination goes through ActivateLicense, including a paid request whose
        /// fields came from the offline group.
        /// </summary>
        public void ValidateLicense(LicenseType type)
        {
            // Only online mode checks that the license service answers before starting. Manual
            // mode skips the check and goes straight to the worker.
            if (_registered&&!ConfigurationProvider.IsServiceOnline(ConfigurationProvider.LicenseServiceUrl))
            {
                var result = Notification.ShowDialog(this, "Registration Error", "There was a problem validating your license key. Verify that the key is entered correctly and try again. If this problem persists please contact support.", NotificationType.MessageError);
                return;
            }

            var worker = new BackgroundWorker();
            
            LogicNP.CryptoLicensing.CryptoLicense crypto = null;

            try
            {
                // DoWork runs on a thread-pool thread and only talks to the provider. Its result
                // reaches the UI through args.Result.
                worker.DoWork += (ob, args) =>
                {
                    try
                    {
                        
                        LicenseTypeOption = type;
                        
                        // Pauses one second before the offline call, then asks the provider for a
                        // license built from the entered key.
                        if(LicenseTypeOption == LicenseType.Trial && !_registered)
                        {
                            Task.Delay(1000).Wait();

                            crypto = _licenseProvider.GetCryptoLicense(type, _strKey);
                            
                            args.Result = _licenseProvider.ActivateLicenseOffline(_strKey, _strName, _strEmail, type);
                        }
                        else
                        {
                            crypto = _licenseProvider.GetCryptoLicense(type);

                            // Both activation calls return a status that is compared as text
                            // against the success string.
                            args.Result = _licenseProvider.ActivateLicense(_strKey, _strName, _strEmail, type);
                        }

                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and not rethrown, so args.Result stays null. The
                        // completion handler turns that into the unknown-error message.
                        Logger.Error(ex);
                    }
                };

                // RunWorkerCompleted is raised on the UI thread that started the worker, so the
                // controls below are set directly.
                worker.RunWorkerCompleted += (ob, args) =>
                {
                    // A null result becomes an empty string, which leaves no null to check below.
                    // For example, a swallowed exception yields "", which matches neither known
                    // failure code, so the unknown message is shown.
                    var result = args.Result?.ToString() ?? string.Empty;

                    if (!result.Equals(Strings.STR_KEY_VALIDATION_RESULT_SUCCESS))
                    {
                        LoadingHelper.HideLoadingDialog(this, true);

                        var details = Strings.STR_KEY_VALIDATION_RESULT_UNKNOWN;


                        // Two statuses get their own message: one for a key that still needs
                        // payment and one for a key already activated. Anything else keeps the
                        // unknown message.
                        if (result == Strings.STR_ACTIVATION_RESULT_NEEDS_PAYMENT)
                        {
                            details = Strings.STR_REG_ERR_NEEDS_PAYMENT;
                        }
                        else if (result == Strings.STR_ACTIVATION_RESULT_USED)
                        {
                            details = Strings.STR_REG_ERR_ALREADY_ACTIVATED;
                        }

                        Notification.ShowDialog(this, "Registration Error", details, NotificationType.MessageError);
                    }
                    else
                    {
                        lblVersion_End.Text = _licenseProvider.VersionNumber;
                        txtRegName.Text = this._strName;
                        txtRegEmail.Text = this._strEmail;
                        txtRegKey.Text = this._strKey;
                        lblChannelCount.Text = _licenseProvider.ChannelCount.ToCultureFormatString();

                        // For a trial, label7 and label8 show an expiry row and lblSupport shows a
                        // day count. A label value of 30, for instance, displays "30 days from
                        // installation."
                        if (_licenseProvider.IsTrial)
                        {
                            label7.Text = "Expiry Date: ";
                            label8.Text = _licenseProvider.PurchaseDateString;
                            lblSupport.Text = _licenseProvider.TrialMaxUsageDaysLabel+" days from installation.";
                            lblEdition.Text = _licenseProvider.ProductEditionName??"";
                        }
                        else
                        {
                            label7.Text = "Support Date: ";
                            lblEdition.Text = _licenseProvider.ProductEditionName;
                            label8.Text = _licenseProvider.PurchaseDateString;
                            lblSupport.Text = _licenseProvider.SupportDateString;
                        }
                        
                        Task.Delay(500).Wait();
                        LoadingHelper.HideLoadingDialog(this, true);
                        // Index 3 is the finish page. The height becomes 565 + 25 = 590, and the
                        // Continue button is the only action button left visible.
                        tabCtrl.SelectedIndex = 3;
                        
                        Height = _intRegistered + 25;
                        
                        btnNextHome.Visible = false;
                        btnContinue.Visible = false;
                        btnRegActivate_Trial.Visible = false;
                        btnRegActivate.Visible = false;
                        btnHomePageLicense.Visible = true;
                    }
                };          
            
                // The worker starts before the loading dialog is shown. The completion handler
                // hides the dialog on both the success and the failure path.
                worker.RunWorkerAsync();

                var loadingTitle = type == LicenseType.Trial ? "Starting trial license validation" : "Starting license validation";
                LoadingHelper.ShowLoadingDialog(this, Strings.STR_KEY_VALIDATION_TITLE, loadingTitle, true);

            }

            catch (Exception exLicense)
            {
                // This catch covers failures while wiring, starting or showing. Errors raised
                // inside DoWork are already caught there.
                Logger.Error(exLicense);
                LoadingHelper.HideLoadingDialog(this, true);
                worker.CancelAsync();
            }

        }

        /// <summary>
        /// The Continue button on the finish page. It calls ApplicationHelper.Cleanup and then
        /// ApplicationHelper.Start.
        /// </summary>
        private void btnHomePageLicense_Click(object sender, EventArgs e)
        {
            ApplicationHelper.Cleanup();
            ApplicationHelper.Start();
        }


        #endregion  

        #region hover events

        /// <summary>
        /// Shared by panel1, panel2 and panel3. Each raises it with itself as sender, so the cast
        /// holds.
        /// </summary>
        private void panel18_MouseEnter(object sender, EventArgs e)
        {
            var panel = (Panel) sender;
            panel.BackColor = Color.AliceBlue;
            SetArrowColour(panel, true);

        }

        private void panel18_MouseLeave(object sender, EventArgs e)
        {
            var panel = (Panel) sender;
            panel.BackColor = Color.White;
            SetArrowColour(panel, false);
        }

        //handle the arrow colour
        private void SetArrowColour(Panel panel, bool hover)
        {
            // The panel's Name selects the arrow label to recolour. Renaming a panel in
            // InitializeComponent stops its arrow changing colour, and unknown names are ignored.
            var colorSlate = Color.LightSteelBlue;
            var colorGreen = Color.FromArgb(194, 204, 123);

            switch (panel.Name)
            {
                case "panel1":
                {
                    lblLeft.ForeColor = hover ? colorGreen : colorSlate;
                    break;
                }
                case "panel2":
                {
                    lblLeft_reg.ForeColor = hover ? colorGreen : colorSlate;
                    break;
                }
                case "panel3":
                    lblLeft_trial.ForeColor = hover ? colorGreen : colorSlate;
                    break;
            }
        }

   
        #endregion

        #region controlling back/next buttons

        /// <summary>
        /// Despite its field name, this is the Cancel button. It cleans up and closes with
        /// DialogResult.Cancel.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            ApplicationHelper.Cleanup();
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Link on the finish page that opens the shop address in the default browser.
        /// </summary>
        private void llProducts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var bankNumb = Process.Start(Strings.STR_SHOP_URI);
        }

        /// <summary>
        /// Attached to KeyDown of txtLicKey and txtManualKey. The trial button is visible only
        /// after the trial page is opened, so Enter there starts a trial and anywhere else asks for
        /// a paid activation.
        /// </summary>
        private void LicenseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            if (btnRegActivate_Trial.Visible)
            {
                btnRegActivate_Trial_Click(null, null);
            }
            else
            {
                btnRegActivate_Click(null, null);
            }
        }

        #endregion

        #region designer

        /// <summary>
        /// Releases the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab pages are added in the order home, trial, activate, finish, which fixes the indexes
        /// 0 to 3 used by the handlers. FlatButtons with a one-pixel ItemSize, plus the -5 offset,
        /// keep the tab headers out of sight, so pages change only from code. Every TextChanged,
        /// Click, KeyDown and hover handler is wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseForm));
            this.pnlButtons = new Panel();
            this.btnHomePageLicense = new Button();
            this.btnRegActivate_Trial = new Button();
            this.btnNextHome = new Button();
            this.btnRegActivate = new Button();
            this.btnContinue = new Button();
            this.pnlMain = new Panel();
            this.tabCtrl = new TabControl();
            this.tabHome = new TabPage();
            this.pnlHomeBody = new Panel();
            this.flowOptions = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.lblWelcome = new Label();
            this.pnlEnd = new Panel();
            this.lblName_reg = new Label();
            this.lblWelcomeReg = new Label();
            this.pnlHomeHeader = new Panel();
            this.lblHomeTitle = new Label();
            this.picHome = new PictureBox();
            this.tabTrial = new TabPage();
            this.pnlTrialHeader = new Panel();
            this.lblTrialTitle = new Label();
            this.picTrial = new PictureBox();
            this.pnlTrialBody = new Panel();
            this.lblManualKeyHint = new Label();
            this.txtManualKey = new TextBox();
            this.lblManualKey = new Label();
            this.txtManualEmail = new TextBox();
            this.lblManualEmail = new Label();
            this.txtManualUserName = new TextBox();
            this.lblManualUserName = new Label();
            this.lblTrialHeading = new Label();
            this.lblTrialInfo = new Label();
            this.tabActivate = new TabPage();
            this.pnlActivateHeader = new Panel();
            this.lblActivateTitle = new Label();
            this.picActivate = new PictureBox();
            this.pnlActivateBody = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.radBoxRadioButton1 = new RadioButton();
            this.panel14 = new Panel();
            this.txtUserName = new TextBox();
            this.lblUserName = new Label();
            this.lblKeyHint = new Label();
            this.lblCompany = new Label();
            this.lblActivateInfo = new Label();
            this.txtCompany = new TextBox();
            this.txtLicKey = new TextBox();
            this.lblLicKey = new Label();
            this.lblSeparator = new Label();
            this.panel5 = new Panel();
            this.txtEmail = new TextBox();
            this.lblEmail = new Label();
            this.txtUserName_Trial = new TextBox();
            this.lblUserName_Trial = new Label();
            this.lblManualInfo = new Label();
            this.txtTrialKey = new TextBox();
            this.lblTrialKey = new Label();
            this.pnlManBtm = new Panel();
            this.pnlMachineCode = new Panel();
            this.txtManual = new TextBox();
            this.btnManHash = new Button();
            this.lblMachineCode = new Label();
            this.rtbManualInfo = new RichTextBox();
            this.radBoxRadioButton2 = new RadioButton();
            this.lblActivateHeading = new Label();
            this.tabEnd = new TabPage();
            this.pnlEndHeader = new Panel();
            this.lblVersionCaption = new Label();
            this.lblVersion_End = new Label();
            this.lblProductName = new Label();
            this.lblEdition = new Label();
            this.pnlActivated = new Panel();
            this.lblCheck = new Label();
            this.lblActivated = new Label();
            this.picEnd = new PictureBox();
            this.pnlEndBody = new Panel();
            this.lblEndSeparator = new Label();
            this.lblDetails = new Label();
            this.pnlDetails = new Panel();
            this.lblChannelCaption = new Label();
            this.lblChannelCount = new Label();
            this.llProducts = new LinkLabel();
            this.lblSupport = new Label();
            this.lblSupportCaption = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtRegKey = new TextBox();
            this.lblRegKey = new Label();
            this.txtRegEmail = new TextBox();
            this.lblRegEmail = new Label();
            this.txtRegName = new TextBox();
            this.lblRegName = new Label();
            this.lblRegDetails = new Label();
            this.lblTrialDesc = new CustomLabelTransparent();
            this.lblTrialTitleOption = new CustomLabelTransparent();
            this.lblLeft = new CustomLabelTransparent();
            this.lblRegDesc = new CustomLabelTransparent();
            this.lblRegTitle = new CustomLabelTransparent();
            this.lblLeft_reg = new CustomLabelTransparent();
            this.lblPurchaseDesc = new CustomLabelTransparent();
            this.lblPurchaseTitle = new CustomLabelTransparent();
            this.lblLeft_trial = new CustomLabelTransparent();
            this.pnlButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabHome.SuspendLayout();
            this.pnlHomeBody.SuspendLayout();
            this.flowOptions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlEnd.SuspendLayout();
            this.pnlHomeHeader.SuspendLayout();
            ((ISupportInitialize)this.picHome).BeginInit();
            this.tabTrial.SuspendLayout();
            this.pnlTrialHeader.SuspendLayout();
            ((ISupportInitialize)this.picTrial).BeginInit();
            this.pnlTrialBody.SuspendLayout();
            this.tabActivate.SuspendLayout();
            this.pnlActivateHeader.SuspendLayout();
            ((ISupportInitialize)this.picActivate).BeginInit();
            this.pnlActivateBody.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlManBtm.SuspendLayout();
            this.pnlMachineCode.SuspendLayout();
            this.tabEnd.SuspendLayout();
            this.pnlEndHeader.SuspendLayout();
            this.pnlActivated.SuspendLayout();
            ((ISupportInitialize)this.picEnd).BeginInit();
            this.pnlEndBody.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlButtons.BackColor = Color.White;
            this.pnlButtons.Controls.Add(this.btnHomePageLicense);
            this.pnlButtons.Controls.Add(this.btnRegActivate_Trial);
            this.pnlButtons.Controls.Add(this.btnNextHome);
            this.pnlButtons.Controls.Add(this.btnRegActivate);
            this.pnlButtons.Controls.Add(this.btnContinue);
            this.pnlButtons.Location = new Point(9, 595);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(667, 54);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnHomePageLicense
            // 
            this.btnHomePageLicense.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHomePageLicense.BackColor = Color.White;
            this.btnHomePageLicense.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnHomePageLicense.Cursor = Cursors.Hand;
            this.btnHomePageLicense.FlatAppearance.BorderColor = Color.FromArgb(139, 154, 67);
            this.btnHomePageLicense.FlatAppearance.MouseDownBackColor = Color.FromArgb(249, 255, 244);
            this.btnHomePageLicense.FlatAppearance.MouseOverBackColor = Color.FromArgb(249, 255, 244);
            this.btnHomePageLicense.FlatStyle = FlatStyle.Flat;
            this.btnHomePageLicense.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnHomePageLicense.ForeColor = Color.FromArgb(41, 84, 14);
            this.btnHomePageLicense.Location = new Point(232, 9);
            this.btnHomePageLicense.Name = "btnHomePageLicense";
            this.btnHomePageLicense.Size = new Size(210, 35);
            this.btnHomePageLicense.TabIndex = 21;
            this.btnHomePageLicense.TabStop = false;
            this.btnHomePageLicense.Text = "Continue";
            this.btnHomePageLicense.UseVisualStyleBackColor = false;
            this.btnHomePageLicense.Visible = false;
            this.btnHomePageLicense.Click += new EventHandler(this.btnHomePageLicense_Click);
            // 
            // btnRegActivate_Trial
            // 
            this.btnRegActivate_Trial.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRegActivate_Trial.BackColor = Color.FromArgb(0, 122, 204);
            this.btnRegActivate_Trial.Cursor = Cursors.Hand;
            this.btnRegActivate_Trial.Enabled = false;
            this.btnRegActivate_Trial.FlatAppearance.BorderColor = Color.FromArgb(35, 81, 137);
            this.btnRegActivate_Trial.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 98, 163);
            this.btnRegActivate_Trial.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 98, 163);
            this.btnRegActivate_Trial.FlatStyle = FlatStyle.Flat;
            this.btnRegActivate_Trial.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnRegActivate_Trial.ForeColor = Color.White;
            this.btnRegActivate_Trial.Location = new Point(509, 12);
            this.btnRegActivate_Trial.Name = "btnRegActivate_Trial";
            this.btnRegActivate_Trial.Size = new Size(145, 30);
            this.btnRegActivate_Trial.TabIndex = 20;
            this.btnRegActivate_Trial.TabStop = false;
            this.btnRegActivate_Trial.Text = "Start Trial";
            this.btnRegActivate_Trial.UseVisualStyleBackColor = false;
            this.btnRegActivate_Trial.Visible = false;
            this.btnRegActivate_Trial.Click += new EventHandler(this.btnRegActivate_Trial_Click);
            // 
            // btnNextHome
            // 
            this.btnNextHome.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNextHome.Cursor = Cursors.Hand;
            this.btnNextHome.FlatAppearance.BorderColor = Color.FromArgb(207, 207, 207);
            this.btnNextHome.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            this.btnNextHome.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnNextHome.FlatStyle = FlatStyle.Flat;
            this.btnNextHome.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.btnNextHome.ForeColor = Color.FromArgb(46, 46, 46);
            this.btnNextHome.Location = new Point(400, 12);
            this.btnNextHome.Name = "btnNextHome";
            this.btnNextHome.Size = new Size(103, 30);
            this.btnNextHome.TabIndex = 19;
            this.btnNextHome.TabStop = false;
            this.btnNextHome.Text = "Back";
            this.btnNextHome.UseVisualStyleBackColor = true;
            this.btnNextHome.Visible = false;
            this.btnNextHome.Click += new EventHandler(this.panel4_3_Click);
            // 
            // btnRegActivate
            // 
            this.btnRegActivate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRegActivate.BackColor = Color.FromArgb(0, 122, 204);
            this.btnRegActivate.Cursor = Cursors.Hand;
            this.btnRegActivate.Enabled = false;
            this.btnRegActivate.FlatAppearance.BorderColor = Color.FromArgb(35, 81, 137);
            this.btnRegActivate.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 98, 163);
            this.btnRegActivate.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 98, 163);
            this.btnRegActivate.FlatStyle = FlatStyle.Flat;
            this.btnRegActivate.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnRegActivate.ForeColor = Color.White;
            this.btnRegActivate.Location = new Point(509, 12);
            this.btnRegActivate.Name = "btnRegActivate";
            this.btnRegActivate.Size = new Size(145, 30);
            this.btnRegActivate.TabIndex = 18;
            this.btnRegActivate.Text = Strings.STR_END_TEXT_3_BACK;
            this.btnRegActivate.UseVisualStyleBackColor = false;
            this.btnRegActivate.Visible = false;
            this.btnRegActivate.Click += new EventHandler(this.btnRegActivate_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Cursor = Cursors.Hand;
            this.btnContinue.FlatAppearance.BorderColor = Color.FromArgb(207, 207, 207);
            this.btnContinue.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            this.btnContinue.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnContinue.FlatStyle = FlatStyle.Flat;
            this.btnContinue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.btnContinue.ForeColor = Color.FromArgb(46, 46, 46);
            this.btnContinue.Location = new Point(14, 12);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(103, 30);
            this.btnContinue.TabIndex = 17;
            this.btnContinue.TabStop = false;
            this.btnContinue.Text = "Cancel";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Controls.Add(this.tabCtrl);
            this.pnlMain.Location = new Point(6, 6);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(671, 588);
            this.pnlMain.TabIndex = 4;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabCtrl.Appearance = TabAppearance.FlatButtons;
            this.tabCtrl.Controls.Add(this.tabHome);
            this.tabCtrl.Controls.Add(this.tabTrial);
            this.tabCtrl.Controls.Add(this.tabActivate);
            this.tabCtrl.Controls.Add(this.tabEnd);
            this.tabCtrl.ItemSize = new Size(0, 1);
            this.tabCtrl.Location = new Point(-5, -5);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.Padding = new Point(0, 0);
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new Size(680, 598);
            this.tabCtrl.SizeMode = TabSizeMode.Fixed;
            this.tabCtrl.TabIndex = 4;
            this.tabCtrl.TabStop = false;
            // 
            // tabHome
            // 
            this.tabHome.BackColor = Color.WhiteSmoke;
            this.tabHome.Controls.Add(this.pnlHomeBody);
            this.tabHome.Controls.Add(this.pnlHomeHeader);
            this.tabHome.Location = new Point(4, 5);
            this.tabHome.Name = "tabHome";
            this.tabHome.Padding = new Padding(3);
            this.tabHome.Size = new Size(672, 589);
            this.tabHome.TabIndex = 0;
            this.tabHome.Text = "Home";
            // 
            // pnlHomeBody
            // 
            this.pnlHomeBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlHomeBody.BackColor = Color.White;
            this.pnlHomeBody.Controls.Add(this.flowOptions);
            this.pnlHomeBody.Controls.Add(this.lblWelcome);
            this.pnlHomeBody.Controls.Add(this.pnlEnd);
            this.pnlHomeBody.Location = new Point(3, 110);
            this.pnlHomeBody.Name = "pnlHomeBody";
            this.pnlHomeBody.Size = new Size(669, 473);
            this.pnlHomeBody.TabIndex = 7;
            // 
            // flowOptions
            // 
            this.flowOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowOptions.Controls.Add(this.panel1);
            this.flowOptions.Controls.Add(this.panel2);
            this.flowOptions.Controls.Add(this.panel3);
            this.flowOptions.FlowDirection = FlowDirection.TopDown;
            this.flowOptions.Location = new Point(6, 80);
            this.flowOptions.Margin = new Padding(3, 3, 3, 6);
            this.flowOptions.Name = "flowOptions";
            this.flowOptions.Size = new Size(654, 387);
            this.flowOptions.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.lblTrialDesc);
            this.panel1.Controls.Add(this.lblTrialTitleOption);
            this.panel1.Controls.Add(this.lblLeft);
            this.panel1.Cursor = Cursors.Hand;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(638, 88);
            this.panel1.TabIndex = 3;
            this.panel1.Click += new EventHandler(this.panel1_Click);
            this.panel1.MouseEnter += new EventHandler(this.panel18_MouseEnter);
            this.panel1.MouseLeave += new EventHandler(this.panel18_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.lblRegDesc);
            this.panel2.Controls.Add(this.lblRegTitle);
            this.panel2.Controls.Add(this.lblLeft_reg);
            this.panel2.Cursor = Cursors.Hand;
            this.panel2.Location = new Point(3, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(638, 88);
            this.panel2.TabIndex = 4;
            this.panel2.Click += new EventHandler(this.panel2_Click);
            this.panel2.MouseEnter += new EventHandler(this.panel18_MouseEnter);
            this.panel2.MouseLeave += new EventHandler(this.panel18_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblPurchaseDesc);
            this.panel3.Controls.Add(this.lblPurchaseTitle);
            this.panel3.Controls.Add(this.lblLeft_trial);
            this.panel3.Cursor = Cursors.Hand;
            this.panel3.Location = new Point(3, 191);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(638, 88);
            this.panel3.TabIndex = 5;
            this.panel3.Click += new EventHandler(this.panel3_Click);
            this.panel3.MouseEnter += new EventHandler(this.panel18_MouseEnter);
            this.panel3.MouseLeave += new EventHandler(this.panel18_MouseLeave);
            // 
            // lblWelcome
            // 
            this.lblWelcome.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblWelcome.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblWelcome.Location = new Point(11, 18);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new Size(645, 62);
            this.lblWelcome.TabIndex = 4;
            this.lblWelcome.Text = "Welcome";
            // 
            // pnlEnd
            // 
            this.pnlEnd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlEnd.Controls.Add(this.lblName_reg);
            this.pnlEnd.Controls.Add(this.lblWelcomeReg);
            this.pnlEnd.Location = new Point(3, 2);
            this.pnlEnd.Name = "pnlEnd";
            this.pnlEnd.Size = new Size(656, 82);
            this.pnlEnd.TabIndex = 7;
            // 
            // lblName_reg
            // 
            this.lblName_reg.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblName_reg.Location = new Point(33, 33);
            this.lblName_reg.Name = "lblName_reg";
            this.lblName_reg.Size = new Size(605, 48);
            this.lblName_reg.TabIndex = 1;
            this.lblName_reg.Text = Strings.STR_END_TITLE_BACK;
            // 
            // lblWelcomeReg
            // 
            this.lblWelcomeReg.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblWelcomeReg.ForeColor = Color.Black;
            this.lblWelcomeReg.Location = new Point(30, 2);
            this.lblWelcomeReg.Name = "lblWelcomeReg";
            this.lblWelcomeReg.Size = new Size(173, 30);
            this.lblWelcomeReg.TabIndex = 0;
            this.lblWelcomeReg.Text = Strings.STR_END_TEXT_3_BACK;
            this.lblWelcomeReg.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlHomeHeader
            // 
            this.pnlHomeHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlHomeHeader.BackColor = Color.White;
            this.pnlHomeHeader.Controls.Add(this.lblHomeTitle);
            this.pnlHomeHeader.Controls.Add(this.picHome);
            this.pnlHomeHeader.Location = new Point(3, 3);
            this.pnlHomeHeader.Name = "pnlHomeHeader";
            this.pnlHomeHeader.Size = new Size(668, 100);
            this.pnlHomeHeader.TabIndex = 6;
            // 
            // lblHomeTitle
            // 
            this.lblHomeTitle.AutoSize = true;
            this.lblHomeTitle.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHomeTitle.ForeColor = Color.FromArgb(22, 65, 105);
            this.lblHomeTitle.Location = new Point(94, 24);
            this.lblHomeTitle.Name = "lblHomeTitle";
            this.lblHomeTitle.Size = new Size(477, 45);
            this.lblHomeTitle.TabIndex = 1;
            this.lblHomeTitle.Text = "The QuaneBex";
            // 
            // picHome
            // 
            this.picHome.Image = (Image)resources.GetObject("picHome.Image");
            this.picHome.Location = new Point(15, 14);
            this.picHome.Name = "picHome";
            this.picHome.Size = new Size(64, 64);
            this.picHome.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picHome.TabIndex = 0;
            this.picHome.TabStop = false;
            // 
            // tabTrial
            // 
            this.tabTrial.BackColor = Color.WhiteSmoke;
            this.tabTrial.Controls.Add(this.pnlTrialHeader);
            this.tabTrial.Controls.Add(this.pnlTrialBody);
            this.tabTrial.Location = new Point(4, 5);
            this.tabTrial.Name = "tabTrial";
            this.tabTrial.Padding = new Padding(3);
            this.tabTrial.Size = new Size(672, 589);
            this.tabTrial.TabIndex = 3;
            this.tabTrial.Text = "Trial";
            // 
            // pnlTrialHeader
            // 
            this.pnlTrialHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTrialHeader.BackColor = Color.White;
            this.pnlTrialHeader.Controls.Add(this.lblTrialTitle);
            this.pnlTrialHeader.Controls.Add(this.picTrial);
            this.pnlTrialHeader.Location = new Point(3, 3);
            this.pnlTrialHeader.Name = "pnlTrialHeader";
            this.pnlTrialHeader.Size = new Size(669, 100);
            this.pnlTrialHeader.TabIndex = 3;
            // 
            // lblTrialTitle
            // 
            this.lblTrialTitle.AutoSize = true;
            this.lblTrialTitle.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTrialTitle.ForeColor = Color.FromArgb(22, 65, 105);
            this.lblTrialTitle.Location = new Point(94, 24);
            this.lblTrialTitle.Name = "lblTrialTitle";
            this.lblTrialTitle.Size = new Size(477, 45);
            this.lblTrialTitle.TabIndex = 1;
            this.lblTrialTitle.Text = "The QuaneBex";
            // 
            // picTrial
            // 
            this.picTrial.Image = (Image)resources.GetObject("picTrial.Image");
            this.picTrial.Location = new Point(15, 14);
            this.picTrial.Name = "picTrial";
            this.picTrial.Size = new Size(64, 64);
            this.picTrial.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picTrial.TabIndex = 0;
            this.picTrial.TabStop = false;
            // 
            // pnlTrialBody
            // 
            this.pnlTrialBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTrialBody.BackColor = Color.White;
            this.pnlTrialBody.Controls.Add(this.lblManualKeyHint);
            this.pnlTrialBody.Controls.Add(this.txtManualKey);
            this.pnlTrialBody.Controls.Add(this.lblManualKey);
            this.pnlTrialBody.Controls.Add(this.txtManualEmail);
            this.pnlTrialBody.Controls.Add(this.lblManualEmail);
            this.pnlTrialBody.Controls.Add(this.txtManualUserName);
            this.pnlTrialBody.Controls.Add(this.lblManualUserName);
            this.pnlTrialBody.Controls.Add(this.lblTrialHeading);
            this.pnlTrialBody.Controls.Add(this.lblTrialInfo);
            this.pnlTrialBody.Location = new Point(3, 109);
            this.pnlTrialBody.Name = "pnlTrialBody";
            this.pnlTrialBody.Size = new Size(669, 474);
            this.pnlTrialBody.TabIndex = 4;
            // 
            // lblManualKeyHint
            // 
            this.lblManualKeyHint.BackColor = Color.White;
            this.lblManualKeyHint.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblManualKeyHint.ForeColor = Color.Gray;
            this.lblManualKeyHint.Location = new Point(127, 214);
            this.lblManualKeyHint.Name = "lblManualKeyHint";
            this.lblManualKeyHint.Size = new Size(366, 39);
            this.lblManualKeyHint.TabIndex = 25;
            this.lblManualKeyHint.Text = "Enter the trial key you received by email.";
            // 
            // txtManualKey
            // 
            this.txtManualKey.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtManualKey.Location = new Point(130, 184);
            this.txtManualKey.Name = "txtManualKey";
            this.txtManualKey.Size = new Size(363, 25);
            this.txtManualKey.TabIndex = 24;
            this.txtManualKey.TextChanged += new EventHandler(this.manualactivate_Click);
            this.txtManualKey.KeyDown += new KeyEventHandler(this.LicenseForm_KeyDown);
            // 
            // lblManualKey
            // 
            this.lblManualKey.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblManualKey.Location = new Point(11, 185);
            this.lblManualKey.Name = "lblManualKey";
            this.lblManualKey.Size = new Size(124, 19);
            this.lblManualKey.TabIndex = 23;
            this.lblManualKey.Text = "License Key:";
            // 
            // txtManualEmail
            // 
            this.txtManualEmail.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtManualEmail.Location = new Point(130, 143);
            this.txtManualEmail.Name = "txtManualEmail";
            this.txtManualEmail.Size = new Size(363, 27);
            this.txtManualEmail.TabIndex = 10;
            this.txtManualEmail.TextChanged += new EventHandler(this.manualactivate_Click);
            // 
            // lblManualEmail
            // 
            this.lblManualEmail.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblManualEmail.Location = new Point(11, 145);
            this.lblManualEmail.Name = "lblManualEmail";
            this.lblManualEmail.Size = new Size(100, 19);
            this.lblManualEmail.TabIndex = 9;
            this.lblManualEmail.Text = "Email:";
            // 
            // txtManualUserName
            // 
            this.txtManualUserName.Font = new Font("Segoe UI", 11.25F);
            this.txtManualUserName.Location = new Point(130, 103);
            this.txtManualUserName.Name = "txtManualUserName";
            this.txtManualUserName.Size = new Size(363, 27);
            this.txtManualUserName.TabIndex = 8;
            this.txtManualUserName.TextChanged += new EventHandler(this.manualactivate_Click);
            // 
            // lblManualUserName
            // 
            this.lblManualUserName.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblManualUserName.Location = new Point(11, 105);
            this.lblManualUserName.Name = "lblManualUserName";
            this.lblManualUserName.Size = new Size(100, 19);
            this.lblManualUserName.TabIndex = 7;
            this.lblManualUserName.Text = "Name:";
            // 
            // lblTrialHeading
            // 
            this.lblTrialHeading.AutoSize = true;
            this.lblTrialHeading.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTrialHeading.ForeColor = Color.SteelBlue;
            this.lblTrialHeading.Location = new Point(10, 10);
            this.lblTrialHeading.Name = "lblTrialHeading";
            this.lblTrialHeading.Size = new Size(262, 30);
            this.lblTrialHeading.TabIndex = 6;
            this.lblTrialHeading.Text = "Start Free Trial";
            // 
            // lblTrialInfo
            // 
            this.lblTrialInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTrialInfo.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTrialInfo.ForeColor = Color.FromArgb(22, 65, 105);
            this.lblTrialInfo.Location = new Point(11, 45);
            this.lblTrialInfo.Name = "lblTrialInfo";
            this.lblTrialInfo.Size = new Size(645, 49);
            this.lblTrialInfo.TabIndex = 5;
            this.lblTrialInfo.Text = "Enter your details below to start your trial.";
            // 
            // tabActivate
            // 
            this.tabActivate.BackColor = Color.WhiteSmoke;
            this.tabActivate.Controls.Add(this.pnlActivateHeader);
            this.tabActivate.Controls.Add(this.pnlActivateBody);
            this.tabActivate.Location = new Point(4, 5);
            this.tabActivate.Name = "tabActivate";
            this.tabActivate.Padding = new Padding(3);
            this.tabActivate.Size = new Size(672, 589);
            this.tabActivate.TabIndex = 1;
            this.tabActivate.Text = "Activate";
            // 
            // pnlActivateHeader
            // 
            this.pnlActivateHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlActivateHeader.BackColor = Color.White;
            this.pnlActivateHeader.Controls.Add(this.lblActivateTitle);
            this.pnlActivateHeader.Controls.Add(this.picActivate);
            this.pnlActivateHeader.Location = new Point(3, 3);
            this.pnlActivateHeader.Name = "pnlActivateHeader";
            this.pnlActivateHeader.Size = new Size(666, 100);
            this.pnlActivateHeader.TabIndex = 3;
            // 
            // lblActivateTitle
            // 
            this.lblActivateTitle.AutoSize = true;
            this.lblActivateTitle.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblActivateTitle.ForeColor = Color.FromArgb(22, 65, 105);
            this.lblActivateTitle.Location = new Point(94, 24);
            this.lblActivateTitle.Name = "lblActivateTitle";
            this.lblActivateTitle.Size = new Size(477, 45);
            this.lblActivateTitle.TabIndex = 1;
            this.lblActivateTitle.Text = "The QuaneBex";
            // 
            // picActivate
            // 
            this.picActivate.Image = (Image)resources.GetObject("picActivate.Image");
            this.picActivate.Location = new Point(15, 14);
            this.picActivate.Name = "picActivate";
            this.picActivate.Size = new Size(64, 64);
            this.picActivate.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picActivate.TabIndex = 0;
            this.picActivate.TabStop = false;
            // 
            // pnlActivateBody
            // 
            this.pnlActivateBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlActivateBody.BackColor = Color.White;
            this.pnlActivateBody.Controls.Add(this.splitContainer1);
            this.pnlActivateBody.Controls.Add(this.lblActivateHeading);
            this.pnlActivateBody.Location = new Point(3, 109);
            this.pnlActivateBody.Name = "pnlActivateBody";
            this.pnlActivateBody.Size = new Size(666, 473);
            this.pnlActivateBody.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Location = new Point(1, 41);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.radBoxRadioButton1);
            this.splitContainer1.Panel1.Controls.Add(this.panel14);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblSeparator);
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            this.splitContainer1.Panel2.Controls.Add(this.pnlManBtm);
            this.splitContainer1.Panel2.Controls.Add(this.radBoxRadioButton2);
            this.splitContainer1.Size = new Size(664, 429);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 11;
            // 
            // radBoxRadioButton1
            // 
            this.radBoxRadioButton1.Checked = true;
            this.radBoxRadioButton1.Cursor = Cursors.Hand;
            this.radBoxRadioButton1.FlatAppearance.CheckedBackColor = Color.FromArgb(56, 116, 188);
            this.radBoxRadioButton1.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radBoxRadioButton1.ForeColor = SystemColors.InfoText;
            this.radBoxRadioButton1.Location = new Point(16, 1);
            this.radBoxRadioButton1.Name = "radBoxRadioButton1";
            this.radBoxRadioButton1.Size = new Size(426, 28);
            this.radBoxRadioButton1.TabIndex = 8;
            this.radBoxRadioButton1.TabStop = true;
            this.radBoxRadioButton1.Text = "Activate online";
            this.radBoxRadioButton1.UseVisualStyleBackColor = true;
            this.radBoxRadioButton1.Click += new EventHandler(this.btnManualHome_Click);
            // 
            // panel14
            // 
            this.panel14.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel14.Controls.Add(this.txtUserName);
            this.panel14.Controls.Add(this.lblUserName);
            this.panel14.Controls.Add(this.lblKeyHint);
            this.panel14.Controls.Add(this.lblCompany);
            this.panel14.Controls.Add(this.lblActivateInfo);
            this.panel14.Controls.Add(this.txtCompany);
            this.panel14.Controls.Add(this.txtLicKey);
            this.panel14.Controls.Add(this.lblLicKey);
            this.panel14.Location = new Point(28, 29);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(618, 0);
            this.panel14.TabIndex = 7;
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new Font("Segoe UI", 11.25F);
            this.txtUserName.Location = new Point(123, 58);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(363, 27);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.TextChanged += new EventHandler(this.autoactivate_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblUserName.Location = new Point(4, 58);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(100, 19);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Name:";
            // 
            // lblKeyHint
            // 
            this.lblKeyHint.BackColor = Color.White;
            this.lblKeyHint.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblKeyHint.ForeColor = Color.Gray;
            this.lblKeyHint.Location = new Point(120, 167);
            this.lblKeyHint.Name = "lblKeyHint";
            this.lblKeyHint.Size = new Size(405, 19);
            this.lblKeyHint.TabIndex = 6;
            this.lblKeyHint.Text = "The license key was sent to you by email.";
            // 
            // lblCompany
            // 
            this.lblCompany.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCompany.Location = new Point(4, 100);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(100, 19);
            this.lblCompany.TabIndex = 2;
            this.lblCompany.Text = "Email:";
            // 
            // lblActivateInfo
            // 
            this.lblActivateInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblActivateInfo.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblActivateInfo.ForeColor = Color.FromArgb(22, 65, 105);
            this.lblActivateInfo.Location = new Point(4, 2);
            this.lblActivateInfo.Name = "lblActivateInfo";
            this.lblActivateInfo.Size = new Size(601, 49);
            this.lblActivateInfo.TabIndex = 2;
            this.lblActivateInfo.Text = "Enter your license details below to activate online.";
            // 
            // txtCompany
            // 
            this.txtCompany.Font = new Font("Segoe UI", 11.25F);
            this.txtCompany.Location = new Point(123, 98);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new Size(363, 27);
            this.txtCompany.TabIndex = 3;
            this.txtCompany.TextChanged += new EventHandler(this.autoactivate_Click);
            // 
            // txtLicKey
            // 
            this.txtLicKey.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtLicKey.Location = new Point(123, 137);
            this.txtLicKey.Name = "txtLicKey";
            this.txtLicKey.Size = new Size(363, 25);
            this.txtLicKey.TabIndex = 5;
            this.txtLicKey.TextChanged += new EventHandler(this.autoactivate_Click);
            this.txtLicKey.KeyDown += new KeyEventHandler(this.LicenseForm_KeyDown);
            // 
            // lblLicKey
            // 
            this.lblLicKey.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLicKey.Location = new Point(4, 139);
            this.lblLicKey.Name = "lblLicKey";
            this.lblLicKey.Size = new Size(116, 19);
            this.lblLicKey.TabIndex = 4;
            this.lblLicKey.Text = "License Key:";
            // 
            // lblSeparator
            // 
            this.lblSeparator.BackColor = Color.DarkGray;
            this.lblSeparator.Location = new Point(27, 144);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new Size(610, 1);
            this.lblSeparator.TabIndex = 12;
            this.lblSeparator.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Anchor = AnchorStyles.Top;
            this.panel5.BackColor = Color.White;
            this.panel5.Controls.Add(this.txtEmail);
            this.panel5.Controls.Add(this.lblEmail);
            this.panel5.Controls.Add(this.txtUserName_Trial);
            this.panel5.Controls.Add(this.lblUserName_Trial);
            this.panel5.Controls.Add(this.lblManualInfo);
            this.panel5.Controls.Add(this.txtTrialKey);
            this.panel5.Controls.Add(this.lblTrialKey);
            this.panel5.Location = new Point(27, 149);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(610, 246);
            this.panel5.TabIndex = 11;
            this.panel5.Visible = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtEmail.Location = new Point(123, 94);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(363, 27);
            this.txtEmail.TabIndex = 21;
            this.txtEmail.TextChanged += new EventHandler(this.autoactivate_Click);
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEmail.Location = new Point(4, 96);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(100, 19);
            this.lblEmail.TabIndex = 20;
            this.lblEmail.Text = "Email:";
            // 
            // txtUserName_Trial
            // 
            this.txtUserName_Trial.Font = new Font("Segoe UI", 11.25F);
            this.txtUserName_Trial.Location = new Point(123, 54);
            this.txtUserName_Trial.Name = "txtUserName_Trial";
            this.txtUserName_Trial.Size = new Size(363, 27);
            this.txtUserName_Trial.TabIndex = 19;
            this.txtUserName_Trial.TextChanged += new EventHandler(this.autoactivate_Click);
            // 
            // lblUserName_Trial
            // 
            this.lblUserName_Trial.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblUserName_Trial.Location = new Point(4, 56);
            this.lblUserName_Trial.Name = "lblUserName_Trial";
            this.lblUserName_Trial.Size = new Size(100, 19);
            this.lblUserName_Trial.TabIndex = 18;
            this.lblUserName_Trial.Text = "Name:";
            // 
            // lblManualInfo
            // 
            this.lblManualInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblManualInfo.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblManualInfo.ForeColor = Color.FromArgb(22, 65, 105);
            this.lblManualInfo.Location = new Point(4, 2);
            this.lblManualInfo.Name = "lblManualInfo";
            this.lblManualInfo.Size = new Size(593, 43);
            this.lblManualInfo.TabIndex = 17;
            this.lblManualInfo.Text = "Enter your license details below to activate offline.";
            // 
            // txtTrialKey
            // 
            this.txtTrialKey.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTrialKey.Location = new Point(123, 133);
            this.txtTrialKey.Multiline = true;
            this.txtTrialKey.Name = "txtTrialKey";
            this.txtTrialKey.ScrollBars = ScrollBars.Vertical;
            this.txtTrialKey.Size = new Size(362, 100);
            this.txtTrialKey.TabIndex = 22;
            this.txtTrialKey.TextChanged += new EventHandler(this.autoactivate_Click);
            // 
            // lblTrialKey
            // 
            this.lblTrialKey.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTrialKey.Location = new Point(3, 133);
            this.lblTrialKey.Name = "lblTrialKey";
            this.lblTrialKey.Size = new Size(116, 19);
            this.lblTrialKey.TabIndex = 15;
            this.lblTrialKey.Text = "License Key:";
            // 
            // pnlManBtm
            // 
            this.pnlManBtm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlManBtm.BackColor = Color.AliceBlue;
            this.pnlManBtm.Controls.Add(this.pnlMachineCode);
            this.pnlManBtm.Controls.Add(this.rtbManualInfo);
            this.pnlManBtm.Location = new Point(-3, 30);
            this.pnlManBtm.Name = "pnlManBtm";
            this.pnlManBtm.Size = new Size(675, 111);
            this.pnlManBtm.TabIndex = 10;
            this.pnlManBtm.Visible = false;
            // 
            // pnlMachineCode
            // 
            this.pnlMachineCode.BackColor = Color.Transparent;
            this.pnlMachineCode.Controls.Add(this.txtManual);
            this.pnlMachineCode.Controls.Add(this.btnManHash);
            this.pnlMachineCode.Controls.Add(this.lblMachineCode);
            this.pnlMachineCode.Dock = DockStyle.Bottom;
            this.pnlMachineCode.Location = new Point(0, 66);
            this.pnlMachineCode.Name = "pnlMachineCode";
            this.pnlMachineCode.Size = new Size(675, 45);
            this.pnlMachineCode.TabIndex = 16;
            // 
            // txtManual
            // 
            this.txtManual.Anchor = AnchorStyles.Top;
            this.txtManual.BackColor = SystemColors.Control;
            this.txtManual.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtManual.Location = new Point(154, 10);
            this.txtManual.Name = "txtManual";
            this.txtManual.ReadOnly = true;
            this.txtManual.Size = new Size(363, 25);
            this.txtManual.TabIndex = 11;
            this.txtManual.TabStop = false;
            // 
            // btnManHash
            // 
            this.btnManHash.Anchor = AnchorStyles.Top;
            this.btnManHash.Cursor = Cursors.Hand;
            this.btnManHash.FlatAppearance.BorderSize = 0;
            this.btnManHash.FlatAppearance.MouseDownBackColor = Color.FromArgb(248, 248, 248);
            this.btnManHash.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnManHash.FlatStyle = FlatStyle.Flat;
            this.btnManHash.Font = new Font("Segoe MDL2 Assets", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnManHash.ForeColor = Color.DodgerBlue;
            this.btnManHash.Location = new Point(511, 9);
            this.btnManHash.Name = "btnManHash";
            this.btnManHash.Size = new Size(45, 26);
            this.btnManHash.TabIndex = 12;
            this.btnManHash.TabStop = false;
            this.btnManHash.Text = "Copy";
            this.btnManHash.UseVisualStyleBackColor = true;
            this.btnManHash.Click += new EventHandler(this.btnManHash_Click);
            // 
            // lblMachineCode
            // 
            this.lblMachineCode.Anchor = AnchorStyles.Top;
            this.lblMachineCode.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMachineCode.Location = new Point(35, 12);
            this.lblMachineCode.Name = "lblMachineCode";
            this.lblMachineCode.Size = new Size(116, 19);
            this.lblMachineCode.TabIndex = 10;
            this.lblMachineCode.Text = "Machine Code:";
            // 
            // rtbManualInfo
            // 
            this.rtbManualInfo.Anchor = AnchorStyles.Top;
            this.rtbManualInfo.BackColor = Color.AliceBlue;
            this.rtbManualInfo.BorderStyle = BorderStyle.None;
            this.rtbManualInfo.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rtbManualInfo.ForeColor = Color.Black;
            this.rtbManualInfo.Location = new Point(39, 4);
            this.rtbManualInfo.Name = "rtbManualInfo";
            this.rtbManualInfo.ReadOnly = true;
            this.rtbManualInfo.ScrollBars = RichTextBoxScrollBars.None;
            this.rtbManualInfo.Size = new Size(589, 65);
            this.rtbManualInfo.TabIndex = 15;
            this.rtbManualInfo.TabStop = false;
            this.rtbManualInfo.Text = "Send the machine code below to support to receive your activation key.";
            // 
            // radBoxRadioButton2
            // 
            this.radBoxRadioButton2.AutoSize = true;
            this.radBoxRadioButton2.Cursor = Cursors.Hand;
            this.radBoxRadioButton2.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radBoxRadioButton2.ForeColor = SystemColors.InfoText;
            this.radBoxRadioButton2.Location = new Point(16, 3);
            this.radBoxRadioButton2.Name = "radBoxRadioButton2";
            this.radBoxRadioButton2.Size = new Size(203, 25);
            this.radBoxRadioButton2.TabIndex = 9;
            this.radBoxRadioButton2.Text = "Activate manually";
            this.radBoxRadioButton2.UseVisualStyleBackColor = true;
            this.radBoxRadioButton2.Click += new EventHandler(this.btnManual_Click);
            // 
            // lblActivateHeading
            // 
            this.lblActivateHeading.AutoSize = true;
            this.lblActivateHeading.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblActivateHeading.ForeColor = Color.SteelBlue;
            this.lblActivateHeading.Location = new Point(10, 8);
            this.lblActivateHeading.Name = "lblActivateHeading";
            this.lblActivateHeading.Size = new Size(162, 30);
            this.lblActivateHeading.TabIndex = 4;
            this.lblActivateHeading.Text = Strings.STR_END_TEXT_3_BACK;
            // 
            // tabEnd
            // 
            this.tabEnd.BackColor = Color.WhiteSmoke;
            this.tabEnd.Controls.Add(this.pnlEndHeader);
            this.tabEnd.Controls.Add(this.pnlEndBody);
            this.tabEnd.Location = new Point(4, 5);
            this.tabEnd.Name = "tabEnd";
            this.tabEnd.Padding = new Padding(3);
            this.tabEnd.Size = new Size(672, 589);
            this.tabEnd.TabIndex = 4;
            this.tabEnd.Text = "Finish";
            // 
            // pnlEndHeader
            // 
            this.pnlEndHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlEndHeader.BackColor = Color.White;
            this.pnlEndHeader.Controls.Add(this.lblVersionCaption);
            this.pnlEndHeader.Controls.Add(this.lblVersion_End);
            this.pnlEndHeader.Controls.Add(this.lblProductName);
            this.pnlEndHeader.Controls.Add(this.lblEdition);
            this.pnlEndHeader.Controls.Add(this.pnlActivated);
            this.pnlEndHeader.Controls.Add(this.picEnd);
            this.pnlEndHeader.Location = new Point(3, 3);
            this.pnlEndHeader.Name = "pnlEndHeader";
            this.pnlEndHeader.Size = new Size(666, 100);
            this.pnlEndHeader.TabIndex = 4;
            // 
            // lblVersionCaption
            // 
            this.lblVersionCaption.AutoSize = true;
            this.lblVersionCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVersionCaption.ForeColor = Color.SlateGray;
            this.lblVersionCaption.Location = new Point(96, 70);
            this.lblVersionCaption.Name = "lblVersionCaption";
            this.lblVersionCaption.Size = new Size(54, 17);
            this.lblVersionCaption.TabIndex = 40;
            this.lblVersionCaption.Text = "Version:";
            // 
            // lblVersion_End
            // 
            this.lblVersion_End.AutoSize = true;
            this.lblVersion_End.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVersion_End.ForeColor = Color.SlateGray;
            this.lblVersion_End.Location = new Point(148, 70);
            this.lblVersion_End.Name = "lblVersion_End";
            this.lblVersion_End.Size = new Size(49, 17);
            this.lblVersion_End.TabIndex = 39;
            this.lblVersion_End.Text = "0.0.0";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblProductName.ForeColor = Color.FromArgb(22, 65, 105);
            this.lblProductName.Location = new Point(93, 7);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new Size(223, 32);
            this.lblProductName.TabIndex = 37;
            this.lblProductName.Text = "Management Toolbox";
            // 
            // lblEdition
            // 
            this.lblEdition.AutoSize = true;
            this.lblEdition.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEdition.ForeColor = Color.LightSlateGray;
            this.lblEdition.Location = new Point(94, 41);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new Size(179, 25);
            this.lblEdition.TabIndex = 38;
            this.lblEdition.Text = "Edition";
            // 
            // pnlActivated
            // 
            this.pnlActivated.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlActivated.BackColor = Color.White;
            this.pnlActivated.Controls.Add(this.lblCheck);
            this.pnlActivated.Controls.Add(this.lblActivated);
            this.pnlActivated.Location = new Point(365, 14);
            this.pnlActivated.Name = "pnlActivated";
            this.pnlActivated.Size = new Size(294, 73);
            this.pnlActivated.TabIndex = 36;
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = true;
            this.lblCheck.Font = new Font("Segoe UI Symbol", 21.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCheck.ForeColor = Color.Green;
            this.lblCheck.Location = new Point(3, 26);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new Size(42, 30);
            this.lblCheck.TabIndex = 3;
            this.lblCheck.Text = "✔";
            // 
            // lblActivated
            // 
            this.lblActivated.AutoSize = true;
            this.lblActivated.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblActivated.ForeColor = Color.DarkGreen;
            this.lblActivated.Location = new Point(51, 31);
            this.lblActivated.Name = "lblActivated";
            this.lblActivated.Size = new Size(206, 20);
            this.lblActivated.TabIndex = 2;
            this.lblActivated.Text = "Activation successful";
            // 
            // picEnd
            // 
            this.picEnd.Image = (Image)resources.GetObject("picEnd.Image");
            this.picEnd.Location = new Point(15, 14);
            this.picEnd.Name = "picEnd";
            this.picEnd.Size = new Size(72, 72);
            this.picEnd.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picEnd.TabIndex = 0;
            this.picEnd.TabStop = false;
            // 
            // pnlEndBody
            // 
            this.pnlEndBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlEndBody.BackColor = Color.White;
            this.pnlEndBody.Controls.Add(this.lblEndSeparator);
            this.pnlEndBody.Controls.Add(this.lblDetails);
            this.pnlEndBody.Controls.Add(this.pnlDetails);
            this.pnlEndBody.Controls.Add(this.txtRegKey);
            this.pnlEndBody.Controls.Add(this.lblRegKey);
            this.pnlEndBody.Controls.Add(this.txtRegEmail);
            this.pnlEndBody.Controls.Add(this.lblRegEmail);
            this.pnlEndBody.Controls.Add(this.txtRegName);
            this.pnlEndBody.Controls.Add(this.lblRegName);
            this.pnlEndBody.Controls.Add(this.lblRegDetails);
            this.pnlEndBody.Location = new Point(3, 109);
            this.pnlEndBody.Name = "pnlEndBody";
            this.pnlEndBody.Size = new Size(666, 474);
            this.pnlEndBody.TabIndex = 5;
            // 
            // lblEndSeparator
            // 
            this.lblEndSeparator.BackColor = Color.WhiteSmoke;
            this.lblEndSeparator.Location = new Point(0, 165);
            this.lblEndSeparator.Name = "lblEndSeparator";
            this.lblEndSeparator.Size = new Size(670, 5);
            this.lblEndSeparator.TabIndex = 36;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDetails.ForeColor = Color.DimGray;
            this.lblDetails.Location = new Point(11, 185);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new Size(62, 20);
            this.lblDetails.TabIndex = 35;
            this.lblDetails.Text = "Details";
            // 
            // pnlDetails
            // 
            this.pnlDetails.BackColor = Color.AliceBlue;
            this.pnlDetails.Controls.Add(this.lblChannelCaption);
            this.pnlDetails.Controls.Add(this.lblChannelCount);
            this.pnlDetails.Controls.Add(this.llProducts);
            this.pnlDetails.Controls.Add(this.lblSupport);
            this.pnlDetails.Controls.Add(this.lblSupportCaption);
            this.pnlDetails.Controls.Add(this.label7);
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Location = new Point(130, 185);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new Size(363, 164);
            this.pnlDetails.TabIndex = 34;
            // 
            // lblChannelCaption
            // 
            this.lblChannelCaption.AutoSize = true;
            this.lblChannelCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblChannelCaption.Location = new Point(9, 95);
            this.lblChannelCaption.Name = "lblChannelCaption";
            this.lblChannelCaption.Size = new Size(102, 15);
            this.lblChannelCaption.TabIndex = 36;
            this.lblChannelCaption.Text = "Channel Count:";
            // 
            // lblChannelCount
            // 
            this.lblChannelCount.AutoSize = true;
            this.lblChannelCount.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblChannelCount.ForeColor = Color.Black;
            this.lblChannelCount.Location = new Point(9, 112);
            this.lblChannelCount.Name = "lblChannelCount";
            this.lblChannelCount.Size = new Size(0, 15);
            this.lblChannelCount.TabIndex = 35;
            // 
            // llProducts
            // 
            this.llProducts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.llProducts.AutoSize = true;
            this.llProducts.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.llProducts.Location = new Point(9, 136);
            this.llProducts.Name = "llProducts";
            this.llProducts.Size = new Size(123, 17);
            this.llProducts.TabIndex = 34;
            this.llProducts.TabStop = true;
            this.llProducts.Text = "View products";
            this.llProducts.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llProducts_LinkClicked);
            // 
            // lblSupport
            // 
            this.lblSupport.AutoSize = true;
            this.lblSupport.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSupport.ForeColor = Color.Black;
            this.lblSupport.Location = new Point(9, 68);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new Size(0, 15);
            this.lblSupport.TabIndex = 31;
            // 
            // lblSupportCaption
            // 
            this.lblSupportCaption.AutoSize = true;
            this.lblSupportCaption.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSupportCaption.Location = new Point(9, 49);
            this.lblSupportCaption.Name = "lblSupportCaption";
            this.lblSupportCaption.Size = new Size(78, 15);
            this.lblSupportCaption.TabIndex = 30;
            this.lblSupportCaption.Text = "Support Until:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(9, 7);
            this.label7.Name = "label7";
            this.label7.Size = new Size(87, 15);
            this.label7.TabIndex = 28;
            this.label7.Text = "Support Date: ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(9, 24);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0, 15);
            this.label8.TabIndex = 21;
            // 
            // txtRegKey
            // 
            this.txtRegKey.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtRegKey.Location = new Point(130, 124);
            this.txtRegKey.Name = "txtRegKey";
            this.txtRegKey.ReadOnly = true;
            this.txtRegKey.Size = new Size(363, 25);
            this.txtRegKey.TabIndex = 29;
            // 
            // lblRegKey
            // 
            this.lblRegKey.AutoSize = true;
            this.lblRegKey.Font = new Font("Segoe UI", 12F);
            this.lblRegKey.Location = new Point(11, 125);
            this.lblRegKey.Name = "lblRegKey";
            this.lblRegKey.Size = new Size(93, 21);
            this.lblRegKey.TabIndex = 28;
            this.lblRegKey.Text = "License Key:";
            // 
            // txtRegEmail
            // 
            this.txtRegEmail.Font = new Font("Segoe UI", 11.25F);
            this.txtRegEmail.Location = new Point(130, 85);
            this.txtRegEmail.Name = "txtRegEmail";
            this.txtRegEmail.ReadOnly = true;
            this.txtRegEmail.Size = new Size(363, 27);
            this.txtRegEmail.TabIndex = 27;
            // 
            // lblRegEmail
            // 
            this.lblRegEmail.AutoSize = true;
            this.lblRegEmail.Font = new Font("Segoe UI", 12F);
            this.lblRegEmail.Location = new Point(11, 86);
            this.lblRegEmail.Name = "lblRegEmail";
            this.lblRegEmail.Size = new Size(51, 21);
            this.lblRegEmail.TabIndex = 26;
            this.lblRegEmail.Text = "Email:";
            // 
            // txtRegName
            // 
            this.txtRegName.Font = new Font("Segoe UI", 11.25F);
            this.txtRegName.Location = new Point(130, 45);
            this.txtRegName.Name = "txtRegName";
            this.txtRegName.ReadOnly = true;
            this.txtRegName.Size = new Size(363, 27);
            this.txtRegName.TabIndex = 25;
            // 
            // lblRegName
            // 
            this.lblRegName.AutoSize = true;
            this.lblRegName.Font = new Font("Segoe UI", 12F);
            this.lblRegName.Location = new Point(11, 46);
            this.lblRegName.Name = "lblRegName";
            this.lblRegName.Size = new Size(84, 21);
            this.lblRegName.TabIndex = 24;
            this.lblRegName.Text = "Name:";
            // 
            // lblRegDetails
            // 
            this.lblRegDetails.AutoSize = true;
            this.lblRegDetails.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblRegDetails.ForeColor = Color.DimGray;
            this.lblRegDetails.Location = new Point(11, 15);
            this.lblRegDetails.Name = "lblRegDetails";
            this.lblRegDetails.Size = new Size(139, 20);
            this.lblRegDetails.TabIndex = 23;
            this.lblRegDetails.Text = "License Information";
            // 
            // lblTrialDesc
            // 
            this.lblTrialDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTrialDesc.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTrialDesc.Location = new Point(85, 37);
            this.lblTrialDesc.Name = "lblTrialDesc";
            this.lblTrialDesc.Size = new Size(505, 45);
            this.lblTrialDesc.TabIndex = 2;
            this.lblTrialDesc.Text = "Try the product free for a limited period.";
            // 
            // lblTrialTitleOption
            // 
            this.lblTrialTitleOption.AutoSize = true;
            this.lblTrialTitleOption.CausesValidation = false;
            this.lblTrialTitleOption.Font = new Font("Segoe UI", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTrialTitleOption.ForeColor = Color.SteelBlue;
            this.lblTrialTitleOption.Location = new Point(83, 7);
            this.lblTrialTitleOption.Name = "lblTrialTitleOption";
            this.lblTrialTitleOption.Size = new Size(276, 30);
            this.lblTrialTitleOption.TabIndex = 1;
            this.lblTrialTitleOption.Text = "Start Free Trial";
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Font = new Font("Segoe UI Symbol", 27.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLeft.ForeColor = Color.LightSteelBlue;
            this.lblLeft.Location = new Point(23, 23);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new Size(49, 38);
            this.lblLeft.TabIndex = 0;
            this.lblLeft.Text = "❯";
            // 
            // lblRegDesc
            // 
            this.lblRegDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblRegDesc.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblRegDesc.Location = new Point(85, 37);
            this.lblRegDesc.Name = "lblRegDesc";
            this.lblRegDesc.Size = new Size(505, 45);
            this.lblRegDesc.TabIndex = 2;
            this.lblRegDesc.Text = STR_HAVE_LICENSE;
            // 
            // lblRegTitle
            // 
            this.lblRegTitle.AutoSize = true;
            this.lblRegTitle.Font = new Font("Segoe UI", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblRegTitle.ForeColor = Color.SteelBlue;
            this.lblRegTitle.Location = new Point(83, 7);
            this.lblRegTitle.Name = "lblRegTitle";
            this.lblRegTitle.Size = new Size(166, 30);
            this.lblRegTitle.TabIndex = 1;
            this.lblRegTitle.Text = Strings.STR_END_TEXT_3_BACK;
            // 
            // lblLeft_reg
            // 
            this.lblLeft_reg.AutoSize = true;
            this.lblLeft_reg.Font = new Font("Segoe UI Symbol", 27.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLeft_reg.ForeColor = Color.LightSteelBlue;
            this.lblLeft_reg.Location = new Point(23, 23);
            this.lblLeft_reg.Name = "lblLeft_reg";
            this.lblLeft_reg.Size = new Size(49, 38);
            this.lblLeft_reg.TabIndex = 0;
            this.lblLeft_reg.Text = "❯";
            // 
            // lblPurchaseDesc
            // 
            this.lblPurchaseDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPurchaseDesc.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPurchaseDesc.Location = new Point(85, 37);
            this.lblPurchaseDesc.Name = "lblPurchaseDesc";
            this.lblPurchaseDesc.Size = new Size(505, 45);
            this.lblPurchaseDesc.TabIndex = 2;
            this.lblPurchaseDesc.Text = "Buy a license from the online store.";
            // 
            // lblPurchaseTitle
            // 
            this.lblPurchaseTitle.AutoSize = true;
            this.lblPurchaseTitle.Font = new Font("Segoe UI", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPurchaseTitle.ForeColor = Color.SteelBlue;
            this.lblPurchaseTitle.Location = new Point(83, 7);
            this.lblPurchaseTitle.Name = "lblPurchaseTitle";
            this.lblPurchaseTitle.Size = new Size(175, 30);
            this.lblPurchaseTitle.TabIndex = 1;
            this.lblPurchaseTitle.Text = "Purchase License";
            // 
            // lblLeft_trial
            // 
            this.lblLeft_trial.AutoSize = true;
            this.lblLeft_trial.Font = new Font("Segoe UI Symbol", 27.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLeft_trial.ForeColor = Color.LightSteelBlue;
            this.lblLeft_trial.Location = new Point(23, 23);
            this.lblLeft_trial.Name = "lblLeft_trial";
            this.lblLeft_trial.Size = new Size(49, 38);
            this.lblLeft_trial.TabIndex = 0;
            this.lblLeft_trial.Text = "❯";
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(685, 661);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "License Activation";
            this.pnlButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.tabHome.ResumeLayout(false);
            this.pnlHomeBody.ResumeLayout(false);
            this.flowOptions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlEnd.ResumeLayout(false);
            this.pnlHomeHeader.ResumeLayout(false);
            this.pnlHomeHeader.PerformLayout();
            ((ISupportInitialize)this.picHome).EndInit();
            this.tabTrial.ResumeLayout(false);
            this.pnlTrialHeader.ResumeLayout(false);
            this.pnlTrialHeader.PerformLayout();
            ((ISupportInitialize)this.picTrial).EndInit();
            this.pnlTrialBody.ResumeLayout(false);
            this.pnlTrialBody.PerformLayout();
            this.tabActivate.ResumeLayout(false);
            this.pnlActivateHeader.ResumeLayout(false);
            this.pnlActivateHeader.PerformLayout();
            ((ISupportInitialize)this.picActivate).EndInit();
            this.pnlActivateBody.ResumeLayout(false);
            this.pnlActivateBody.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlManBtm.ResumeLayout(false);
            this.pnlMachineCode.ResumeLayout(false);
            this.pnlMachineCode.PerformLayout();
            this.tabEnd.ResumeLayout(false);
            this.pnlEndHeader.ResumeLayout(false);
            this.pnlEndHeader.PerformLayout();
            this.pnlActivated.ResumeLayout(false);
            this.pnlActivated.PerformLayout();
            ((ISupportInitialize)this.picEnd).EndInit();
            this.pnlEndBody.ResumeLayout(false);
            this.pnlEndBody.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
