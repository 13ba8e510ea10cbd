/*
 * A WinForms user control that gathers the server address, authentication type, username and
 * password for a data source resource and turns them into a ConnectionRequest. Initialize must be
 * called first: it stores the settings, encryption and connection providers and the resource, then
 * fills the controls from saved configuration and from the resource. GetConnectionRequest reads
 * the current field values. Save writes those values back into the resource with the password
 * encrypted, and TryConnect passes the request to the connection provider on a background worker
 * while a loading dialog is shown. The shared _initClose flag keeps the username handler quiet
 * while the form is being filled.
 */
using TaltaVo.API.Client;
using log4net;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Connection;
using ManagementToolbox.Providers.Security;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Login
{
    public partial class LoginControl : UserControl
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(LoginControl));

        private ILoginFormSettings _loginFormSettings;
        private IEncryptionProvider _encryptionProvider;
        private IConnectionProvider _connectionProvider;
        
        private MilestoneDataSourceResource _dataSource;
        private Guid _mySiteId;
        private string _myServerAddress;
        private bool _connected = false;
        /// <summary>
        /// True only while InitForm populates the controls, so that change events raised during
        /// loading are ignored.
        /// </summary>
        private bool _initClose;

        private IContainer components;
        private RadPanel panel_Main;
        private RadTextBox tb_Password;
        private RadDropDownList cb_Username;
        private RadDropDownList cb_Auth_Type;
        private RadDropDownList cb_ServerAddress;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private RadLabel radLabel3;
        private RadLabel radLabel4;

        public LoginControl()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Must run before any other public member, because they read the providers and
        /// _dataSource, which only this method sets.
        /// </summary>
        public void Initialize(Guid siteId, MilestoneDataSourceResource dataSource, ILoginFormSettings settings, IEncryptionProvider encryption, IConnectionProvider connection)
        {
            _mySiteId = siteId;
            _loginFormSettings = settings;
            _encryptionProvider = encryption;
            _connectionProvider = connection;
            _dataSource = dataSource;

            // Initialize a UI
            InitForm();
        }

        public bool TestConnection()
        {
            return TryConnect();
        }

        public Uri GetServerAddressUri()
        {
            return new Uri(GetConnectionRequest().ServerAddress);
        }

        public bool IsServerAddressValid()
        {
            // Only null or empty text is rejected; whitespace-only text passes this check.
            return !string.IsNullOrEmpty(cb_ServerAddress.Text);
        }

        public bool IsUsernameValid()
        {
            return !string.IsNullOrEmpty(cb_Username.Text);
        }

        public void Save()
        {
            var connectionRequest = GetConnectionRequest();

            // Every value comes from GetConnectionRequest, so the stored address carries the added
            // scheme and the username and password are trimmed.
            _dataSource.ServerAddress = new Uri(connectionRequest.ServerAddress);
            _dataSource.Username = connectionRequest.Username;
            _dataSource.EncryptedPassword = _encryptionProvider.Encrypt(connectionRequest.Password);
            _dataSource.IsBasicUser = connectionRequest.Authentication == AuthenticationType.BasicUser;
        }

        public ConnectionRequest GetConnectionRequest()
        {
            var serverAddress = GetServerAddressFull();
            // Index 0 is "Windows", as added by AddAuthenticatedTypeToCombo; any other index,
            // including -1 when nothing is selected, yields BasicUser.
            var authentication = cb_Auth_Type.SelectedIndex == 0 ? AuthenticationType.WindowsDefault : AuthenticationType.BasicUser;
            var username = cb_Username.Text.Trim();
            var password = tb_Password.Text.Trim();

            Logger.Info("Trying to Login: username: " + username + " server address: " + serverAddress);

            return new ConnectionRequest()
            {
                ServerAddress = serverAddress,
                Authentication = authentication,
                Username = username,
                Password = password,
            };
        }

        private void InitForm()
        {
            _initClose = true;

            AddAuthenticatedTypeToCombo();
            // Windows is the default; AddServerAddressToCombo may switch this to Basic User from
            // the resource.
            cb_Auth_Type.SelectedIndex = 0;
            AddServerAddressToCombo();
            cb_ServerAddress.Select();           

            _initClose = false;
        }

        private void AddServerAddressToCombo()
        {

            foreach (string serverAddr in _loginFormSettings.Config.ServerAddresses)
            {
                string formattedAddr = serverAddr;
                if (serverAddr.EndsWith("/"))
                    formattedAddr = serverAddr.Substring(0, serverAddr.Length - 1);

                if (!cb_ServerAddress.Items.Contains(formattedAddr))
                    cb_ServerAddress.Items.Add(formattedAddr);
            }

            foreach (var username in _loginFormSettings.Config.UsernameList)
            {
                string comboUsername = username;                
                // Unlike addresses, usernames are added without a duplicate check.
                cb_Username.Items.Add(comboUsername);
            }

            // Runs before the resource values below are applied, so a password found in the saved
            // user list is replaced when the resource has its own address.
            AddPasswordToText();

            // A resource that already has an address overrides the defaults with its own address,
            // authentication type, username and decrypted password.
            if(_dataSource.ServerAddress != null)
            {
                cb_ServerAddress.Text = _dataSource.ServerAddress.ToString();
                cb_Auth_Type.SelectedIndex = _dataSource.IsBasicUser ? 1 : 0;
                cb_Username.Text = _dataSource.Username;
                tb_Password.Text = _encryptionProvider.Decrypt(_dataSource.EncryptedPassword);
            }

            // When the resource belongs to this site and already has a source id, the address can
            // no longer be changed, and the greyed field shows this.
            if (_dataSource.SiteId.Equals(_mySiteId) && _dataSource.SourceId != Guid.Empty)
            {
                cb_ServerAddress.Enabled = false;
                cb_ServerAddress.BackColor = Color.WhiteSmoke;                
            }                       
        }

        private void AddAuthenticatedTypeToCombo()
        {
            cb_Auth_Type.Items.Add("Windows");
            cb_Auth_Type.Items.Add("Basic User");
        }

        private void AddPasswordToText()
        {
            try
            {
                var dict = _loginFormSettings.Config.SavedUserList;

                // SavedUserList maps usernames to encrypted passwords; an unknown username leaves
                // the password field unchanged, and any error, for example during decryption, is
                // logged and swallowed.
                if (dict.ContainsKey(cb_Username.Text))
                {
                    tb_Password.Text = _encryptionProvider.Decrypt(dict[cb_Username.Text]);
                }                
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        public bool TryConnect()
        {
            _connected = false;

            // A missing address or username returns false without contacting the server or showing
            // the loading dialog.
            if (!IsServerAddressValid() || !IsUsernameValid())
                return false;

            var connectionRequest = GetConnectionRequest();

            BackgroundWorker connectBackgroundWorker = new BackgroundWorker();
            try
            {                
                // Try to connect
                Logger.Info("TryConnect" + " serveraddress: " + connectionRequest.ServerAddress + " started.");                
                connectBackgroundWorker.DoWork += delegate (object object1, DoWorkEventArgs eventArgs)
                {                    
                    var connectionDetails = _connectionProvider.LoginMilestoneSdk(connectionRequest);
                    // Any non-null result from LoginMilestoneSdk counts as a successful
                    // connection.
                    _connected = connectionDetails is object;                    
                };

                // Update UI afterwards
                connectBackgroundWorker.RunWorkerCompleted += delegate (object object2, RunWorkerCompletedEventArgs eventArgs)
                {
                    var baseStr = _connected ? "TryConnect" + " isFailover: true" : "TryConnect";

                    Logger.Info(baseStr + " serveraddress: " + connectionRequest.ServerAddress + " ended.");

                    Task.Delay(500).Wait();

                    // Hide Loading                    
                    LoadingHelper.HideLoadingDialog(this, true);
                };

                if (connectBackgroundWorker.IsBusy != true)
                {
                    connectBackgroundWorker.RunWorkerAsync();
                }

                // Show Loading              
                LoadingHelper.ShowLoadingDialog(this, "", "Connecting...", true);


            }
            catch (Exception ex)
            {
                // Hide Loading
                LoadingHelper.HideLoadingDialog(this, true);

                // This catch covers setting up and starting the worker and showing the dialog;
                // BackgroundWorker passes exceptions thrown inside DoWork to the completed event,
                // so they do not reach this block.
                var msg = "Failed to Access: " + connectionRequest.ServerAddress + ".";                

                Logger.Info(msg);
                Logger.Error(ex);

                Notification.ShowDialog(this, "Error", msg + " Check if your server is running and you are logging in with right account", NotificationType.MessageError, NotificationButton.OK);
            }

            return _connected;
        }

        

        private string GetServerAddressFull()
        {
            string slug = cb_ServerAddress.Text;

            if (!slug.StartsWith("http://"))
            {
                if(!slug.StartsWith("https://"))
                {
                    slug = "http://" + cb_ServerAddress.Text;
                }
            }

            return slug;
        }

        private void cb_Username_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes raised while InitForm fills the list; after that, each
            // selection refills the password from the saved user list.
            if (_initClose) return;
            try
            {
                AddPasswordToText();
            }            
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }


        /// <summary>
        /// Disposes the components container only on explicit disposal and only when it exists,
        /// then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
