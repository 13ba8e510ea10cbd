using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Controls.Login;
using ManagementToolbox.Events;
using TaltaVo.API.Client;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Settings
{
    /// <summary>
    /// Login dialog of ConnectorApp. The user enters a site address and an account in a
    /// LoginControl; a good login leaves a session in ILoginManager, raises the server content
    /// event that builds the site's toolbox, and closes the dialog with OK.
    /// </summary>
    public class BoringLoginDialog : Form
    {
        #region Private Fields

        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ILoginDialogController _controller;

        private RadLabel lbl_Title;
        private LoginControl loginControl;
        private RadLabel lbl_Message;
        private Button btn_Settings;
        private Button btn_Login;
        private Button btn_Cancel;

        #endregion

        #region Constructor

        public BoringLoginDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the inputs from the saved login settings, and the address box with
        /// managedSiteAddress when one is given. isFormActive is false for the first login, shown
        /// as a bordered modal window; later logins are embedded in a tab without a border.
        /// </summary>
        public void SetController(ILoginDialogController controller, bool isFormActive, Uri managedSiteAddress)
        {
            _controller = controller;

            if (isFormActive)
            {
                FormBorderStyle = FormBorderStyle.None;
            }

            // A new data source (empty ids) leaves every input editable; its address, when set,
            // replaces the saved ones in the address box.
            var dataSource = new MilestoneDataSourceResource { ServerAddress = managedSiteAddress };
            loginControl.Initialize(Guid.Empty, dataSource, controller.Settings, controller.Encryption, null);
        }

        #endregion

        #region Private Methods

        private void btn_Login_Click(object sender, EventArgs e)
        {
            if (!loginControl.IsServerAddressValid() || !loginControl.IsUsernameValid())
            {
                ShowMessage("Please enter the server address and the user name.");
                return;
            }

            var request = loginControl.GetConnectionRequest();
            SetBusy(true);

            // The login talks to the site and its service, so it runs off the UI thread; the
            // completed handler runs back on it.
            var worker = new BackgroundWorker();
            worker.DoWork += (o, args) => args.Result = Login(request);
            worker.RunWorkerCompleted += (o, args) => LoginCompleted(request, args.Error != null ? args.Error.Message : (string)args.Result);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Loads the site item for the address and logs in through the login manager. Returns
        /// null on success, otherwise the message for the user.
        /// </summary>
        private string Login(ConnectionRequest request)
        {
            var serverUri = new Uri(request.ServerAddress);
            var authType = request.Authentication == AuthenticationType.BasicUser ? "Basic" : "Negotiate";
            var credentialCache = VideoOS.Platform.Login.Util.BuildCredentialCache(serverUri, request.Username, request.Password, authType);

            VideoOS.Platform.Item site = null;
            try
            {
                site = VideoOS.Platform.SDK.Environment.LoadSiteItem(serverUri, credentialCache);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            if (site == null)
            {
                return "No site answered at the address: " + request.ServerAddress;
            }

            // The site may report another address than the one typed; the same account is
            // registered for it too. A duplicate entry is ignored.
            try
            {
                credentialCache.Add(site.FQID.ServerId.Uri, authType, credentialCache.GetCredential(serverUri, authType));
            }
            catch (ArgumentException)
            {
            }

            return _controller.Login.SetLoginResult(site, credentialCache, request.Username);
        }

        private void LoginCompleted(ConnectionRequest request, string error)
        {
            SetBusy(false);

            if (!string.IsNullOrEmpty(error))
            {
                ShowMessage(error);
                return;
            }

            SaveLoginSettings(request);

            // ConnectorApp builds the site's toolbox from this event before the dialog closes.
            BoringLoginEvent.RaiseInitServerContentEvent();

            CloseDialog(DialogResult.OK);
        }

        /// <summary>
        /// Remembers the address, the user name and the encrypted password for the next login.
        /// </summary>
        private void SaveLoginSettings(ConnectionRequest request)
        {
            _controller.Settings.AddServerAddressCache(request.ServerAddress);
            _controller.Settings.AddUsernameCache(request.Username);
            _controller.Settings.UpdateUserCollection(request.Username, _controller.Encryption.Encrypt(request.Password));
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.Cancel);
        }

        private void btn_Settings_Click(object sender, EventArgs e)
        {
            using (var settingsDialog = new SettingsDialog(_controller.SettingsController))
            {
                if (settingsDialog.ShowDialog() == DialogResult.OK)
                {
                    BoringEventMessenger.RaiseSettingsChanged();
                }
            }
        }

        /// <summary>
        /// A modal dialog closes when its result is set; an embedded one must be closed.
        /// </summary>
        private void CloseDialog(DialogResult result)
        {
            DialogResult = result;
            if (!Modal)
            {
                Close();
            }
        }

        private void SetBusy(bool busy)
        {
            loginControl.Enabled = !busy;
            btn_Login.Enabled = !busy;
            btn_Settings.Enabled = !busy;
            lbl_Message.ForeColor = Color.DimGray;
            lbl_Message.Text = busy ? "Connecting..." : string.Empty;
        }

        private void ShowMessage(string message)
        {
            lbl_Message.ForeColor = Color.Firebrick;
            lbl_Message.Text = message;
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Title = new Telerik.WinControls.UI.RadLabel();
            this.loginControl = new ManagementToolbox.Controls.Login.LoginControl();
            this.lbl_Message = new Telerik.WinControls.UI.RadLabel();
            this.btn_Settings = new System.Windows.Forms.Button();
            this.btn_Login = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Message)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lbl_Title.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Title.Location = new System.Drawing.Point(25, 15);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(200, 25);
            this.lbl_Title.TabIndex = 10;
            this.lbl_Title.Text = "Log in to a site";
            // 
            // loginControl
            // 
            this.loginControl.BackColor = System.Drawing.Color.Transparent;
            this.loginControl.Location = new System.Drawing.Point(5, 50);
            this.loginControl.Name = "loginControl";
            this.loginControl.Size = new System.Drawing.Size(551, 163);
            this.loginControl.TabIndex = 0;
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = false;
            this.lbl_Message.ForeColor = System.Drawing.Color.Firebrick;
            this.lbl_Message.Location = new System.Drawing.Point(25, 215);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(510, 36);
            this.lbl_Message.TabIndex = 11;
            this.lbl_Message.Text = "";
            this.lbl_Message.TextWrap = true;
            // 
            // btn_Settings
            // 
            this.btn_Settings.Location = new System.Drawing.Point(25, 258);
            this.btn_Settings.Name = "btn_Settings";
            this.btn_Settings.Size = new System.Drawing.Size(90, 30);
            this.btn_Settings.TabIndex = 3;
            this.btn_Settings.Text = "Settings";
            this.btn_Settings.UseVisualStyleBackColor = true;
            this.btn_Settings.Click += new System.EventHandler(this.btn_Settings_Click);
            // 
            // btn_Login
            // 
            this.btn_Login.Location = new System.Drawing.Point(345, 258);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(90, 30);
            this.btn_Login.TabIndex = 1;
            this.btn_Login.Text = "Log in";
            this.btn_Login.UseVisualStyleBackColor = true;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(445, 258);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // BoringLoginDialog
            // 
            this.AcceptButton = this.btn_Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(560, 305);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.loginControl);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_Settings);
            this.Controls.Add(this.btn_Login);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BoringLoginDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log in";
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Message)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
