/*
 * A three-page wizard dialog that adds or updates a managed site, or configures the parent site
 * when no parent is given. The caller must call Initialize before showing it; that stores the site
 * model and controller and fills every page from the site. Next validates the current page before
 * moving on: the site name, license count, login and connection on the first page, the email
 * settings on the second. On the last page Next runs Save, which writes all control values back
 * into the same site object, then adds or updates the data source and saves the site configuration
 * on a background worker, closing with OK only when both return an empty string.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Utils;
using System;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.SiteManagement
{
    public partial class SiteConfigurationDialog : Form
    {
        /// <summary>
        /// Builds the controls, then holds the built-in default SMTP password as a SecureString;
        /// Save writes it when the default server is chosen, and GetIsCustomSmtpServer compares
        /// against it.
        /// </summary>
        public SiteConfigurationDialog()
        {
            InitializeComponent();
            _encryptedPassword = new System.Net.NetworkCredential("", "SMTP_PASSWORD_PLACEHOLDER").SecurePassword;
        }

        #region Private members

        private const string _labelConfigureParent = "Configure Parent Site";
        private const string _labelAddManagedSite = "Add Managed Site";
        private const string _labelUpdateManagedSite = "Update Managed Site";
        private const string _labelSaving = "Saving Site Configuration...Please wait";
        /// <summary>
        /// Must equal the designer's initial Next text, because Back restores this text when
        /// leaving the last page.
        /// </summary>
        private const string _buttonNext = "Next     >";
        private const string _buttonBack = "<     Back";
        private const string _buttonSave = "Save";
        private readonly SecureString _encryptedPassword;
        /// <summary>
        /// Key into _controller.Data.Sites, used by the duplicate-address check and passed to the
        /// data source add and update calls.
        /// </summary>
        private Guid _systemId;
        /// <summary>
        /// The site being edited; Save changes it in place before any server call, and it becomes
        /// ManagedSite on success.
        /// </summary>
        private ManagedSiteModel _site;
        /// <summary>
        /// Null means the dialog configures the parent site itself; otherwise the parent's name and
        /// SiteId are copied onto the site on save.
        /// </summary>
        private ManagedSiteModel _parentSite;
        /// <summary>
        /// Licenses not yet given to any site; added to this site's existing count to get the spin
        /// editor's maximum.
        /// </summary>
        private int _availableLicenseCount;
        private ISiteDialogController _controller;
        /// <summary>
        /// One-shot timer that hides the connection test result; replaced on every test and set to
        /// null once it fires.
        /// </summary>
        private System.Timers.Timer _saveResponseTimer;
        private const string _success = "Connection Successful";
        private const string _successIcon = "check";
        private const string _failed = "Connection Failed";
        private const string _failureIcon = "exclamation-triangle";
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        /// <summary>
        /// Set only after a successful save, just before DialogResult becomes OK; it stays unset
        /// after Cancel.
        /// </summary>
        public ManagedSiteModel ManagedSite;

        /// <summary>
        /// Picks the title from the parent and the site: no parent gives the parent title, an empty
        /// SourceId gives the add title, any other gives the update title. _site is dereferenced
        /// without a null check, so a site with a DataSource is required.
        /// </summary>
        public void Initialize(Guid siteId, ISiteDialogController controller, ManagedSiteModel managedSite, ManagedSiteModel parentSite, int availableLicenseCount)
        {
            _systemId = siteId;
            _controller = controller;
            _site = managedSite;
            _parentSite = parentSite;
            _availableLicenseCount = availableLicenseCount;

            if (_parentSite == null)
            {
                labelConfigure.Text = _labelConfigureParent;
            }
            else
            {
                labelConfigure.Text = _site.DataSource.SourceId == Guid.Empty ? _labelAddManagedSite : _labelUpdateManagedSite;
            }

            LoadDialog();
        }

        /// <summary>
        /// Fills every page from _site; the data source is cast to the model type the rest of the
        /// dialog uses. The interconnect toggle defaults to on for a new site (empty SourceId) and
        /// otherwise shows the stored flag.
        /// </summary>
        private void LoadDialog()
        {
            //General settings
            textBoxLabel.Text = ((MilestoneDataSourceModel)_site.DataSource).Name;

            // Example: a stored count of 5 with 20 available gives a value of 5 and a maximum of
            // 25, shown in the first channel label. Zero is allowed here but rejected by
            // SaveMilestoneSettings.
            var existingCount = GetExistingLicenseCount();
            var maxCount = existingCount + _availableLicenseCount;
            numericUpDownLicenseCount.Value = existingCount;
            numericUpDownLicenseCount.Maximum = maxCount;
            numericUpDownLicenseCount.Minimum = 0;

            //Set the label values
            labelMilestoneChannelsAvailableValue.Text = maxCount.ToCultureFormatString();
            // This value comes from the controller's license, not from this site.
            labelVmsChannelsAvailableValue.Text = _controller.License.ChannelCount.ToCultureFormatString();

            //Login controller
            loginControl1.Initialize(_systemId, _site.DataSource, _controller.LoginSettings, _controller.Encryption, _controller.Connection);

            //Notification options
            emailSettingsControl1.Initialize(GetDefaultEmailSettings(), _controller.Encryption, _controller.Email, _controller.License, false);

            //Live monitoring
            radToggleSwitchIncludeInterconnect.Value = _site.DataSource.SourceId == Guid.Empty || _site.SiteConfiguration.IncludeInterconnect;
            liveMonitoringSettingsControl1.Initialize(_site.SiteConfiguration);

            //Notifications
            notificationOptions1.Initialize(null, _site.SiteConfiguration);
        }

        /// <summary>
        /// Maps the stored site and SMTP settings into the shape the email settings control takes.
        /// </summary>
        private Models.Email.EmailConfiguration GetDefaultEmailSettings()
        {
            var result = new Models.Email.EmailConfiguration();

            // A new site starts with notifications on; an existing one keeps its stored flag.
            result.EmailNotificationsEnabled = _site.DataSource.SourceId == Guid.Empty || _site.SiteConfiguration.NotificationsEnabled;

            result.AddressFrom = "noreply@toolbox.example";
            result.AddressTo = _site.SiteConfiguration.DefaultEmailTo;
            result.AddressCc = _site.SiteConfiguration.DefaultEmailCc;
            result.AddressBcc = _site.SiteConfiguration.DefaultEmailBcc;
            result.CustomSmtpServer = GetIsCustomSmtpServer();
            result.ServerAddress = _site.SmtpConfiguration.Host;
            result.Port = _site.SmtpConfiguration.Port;
            // UseTLS true maps to StartTls; Save maps back, treating any option other than None as
            // TLS.
            result.ConnectionType = _site.SmtpConfiguration.UseTLS ? MailKit.Security.SecureSocketOptions.StartTls : MailKit.Security.SecureSocketOptions.None;
            result.Username = _site.SmtpConfiguration.Username;
            // The email settings control decrypts the password it is given, so the stored plain
            // text is handed over encrypted.
            result.Password = string.IsNullOrEmpty(_site.SmtpConfiguration.Password) ? _site.SmtpConfiguration.Password : _controller.Encryption.Encrypt(_site.SmtpConfiguration.Password);

            return result;
        }

        /// <summary>
        /// Decides whether the email page shows a custom server. No host (as for a site never
        /// saved) gives false. Otherwise, a stored password equal to the default password means the
        /// default server was saved, so the result is false; any other password gives true.
        /// </summary>
        private bool GetIsCustomSmtpServer()
        {
            if (string.IsNullOrEmpty(_site.SmtpConfiguration.Host)) return false;
            // The stored password is plain text, as Save writes it; it is tested against the
            // placeholder, and a match means the default server.
            return !string.Equals(_site.SmtpConfiguration.Password, new System.Net.NetworkCredential("", _encryptedPassword).Password);
        }

        /// <summary>
        /// Tests the login settings without saving anything. The pending hide timer is stopped
        /// first so it can't hide the new result early, and the old result is hidden before the
        /// checks run.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            _saveResponseTimer?.Stop();

            var hideResult = labelIcon.Invoke(new MethodInvoker(delegate { labelIcon.Hide(); }));

            //Validate the connection settings
            var responseText = GetConnectionErrorMessage();
            // Address and username problems are reported as an alert, and no connection test runs.
            if (!string.IsNullOrEmpty(responseText))
            {
                Notification.ShowAlert(radPanelMilestoneSettings, responseText, string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
                return;
            }

            //If no connection error, test the connection
            var connectionSuccessful = loginControl1.TestConnection();
            SetConnectionTestIcon(connectionSuccessful);
        }

        /// <summary>
        /// labelIcon carries the status text and its child labelResponse carries the icon name;
        /// both turn green on success and tomato on failure.
        /// </summary>
        private void SetConnectionTestIcon(bool success)
        {
            labelIcon.Text = success ? _success : _failed;
            labelIcon.ForeColor = success ? System.Drawing.Color.Green : System.Drawing.Color.Tomato;
            labelResponse.Text = success ? _successIcon : _failureIcon;
            labelResponse.ForeColor = success ? System.Drawing.Color.Green : System.Drawing.Color.Tomato;

            labelIcon.Visible = true;

            SetAutoHideTimer();
        }

        /// <summary>
        /// AutoReset false makes Elapsed fire once, 3000 ms after the test result appears. With no
        /// SynchronizingObject set, Elapsed is raised on a thread-pool thread, hence the Invoke in
        /// the handler.
        /// </summary>
        private void SetAutoHideTimer()
        {
            _saveResponseTimer = new System.Timers.Timer { Interval = 3000 };
            _saveResponseTimer.Elapsed += OnSaveResponseTimerElapsed;
            _saveResponseTimer.AutoReset = false;

            _saveResponseTimer.Start();
        }

        /// <summary>
        /// Clears the timer so a later test starts a fresh one. The hide is marshalled to the UI
        /// thread with Invoke, and any exception from it, such as a disposed handle, is swallowed.
        /// </summary>
        private void OnSaveResponseTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _saveResponseTimer?.Stop();
            _saveResponseTimer = null;

            if (!this.Visible) return; //Stop the method if we are closing the app

            try
            {
                var result = labelIcon.Invoke(new MethodInvoker(delegate { labelIcon.Hide(); }));
            }
            catch (Exception)
            {
                //Ignore errors
            }
        }

        /// <summary>
        /// Moves forward only after the current page validates; a failed check leaves the page as
        /// it is, with the alert already shown.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            var selectedIndex = tabControl1.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    if (!SaveMilestoneSettings()) return;
                    tabControl1.SelectedIndex = 1;
                    buttonBack.Enabled = true;
                    break;
                case 1:
                    if (!SaveEmailSettings()) return;
                    tabControl1.SelectedIndex = 2;
                    // On the last page Next becomes the Save button; Back restores its text.
                    buttonNext.Text = _buttonSave;
                    break;
                default:
                    Save();
                    break;
            }
        }

        /// <summary>
        /// Back starts disabled on the first page and is disabled again when the first page is
        /// reached, so the index never goes below zero.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            var index = tabControl1.SelectedIndex - 1;
            if (tabControl1.SelectedIndex == 2)
            {
                buttonNext.Text = _buttonNext;
            }

            tabControl1.SelectedIndex = index;
            if (index == 0)
            {
                buttonBack.Enabled = false;
            }
        }

        /// <summary>
        /// Only validates; values are stored later by Save. The checks run in order and the first
        /// failure sets the message, so the connection test runs only when every earlier check
        /// passes.
        /// </summary>
        private bool SaveMilestoneSettings()
        {
            var tempErrorMessage = string.Empty;

            //General config validation
            if (string.IsNullOrEmpty(textBoxLabel.Text))
            {
                tempErrorMessage = "ERROR: The 'Site Display Name' field has not been filled in. Please add a name and check all required option have been completed and try again";
            }
            else if (numericUpDownLicenseCount.Value == decimal.Zero)
            {
                tempErrorMessage = "ERROR: The 'License Count' must be greater than 0. Please enter a number in the 'License Count' field and check all required options have been completed and try again.";
            }
            else if (!loginControl1.IsServerAddressValid())
            {
                tempErrorMessage = "ERROR: Invalid 'Server Address'. Please ensure you have added a valid IP address or FQDN in the 'Server Address' field and check all required options have been completed and try again";
            }
            else if (!loginControl1.IsUsernameValid())
            {
                tempErrorMessage = "ERROR: 'Username' is required. Please enter a valid username and check all required options have been completed and try again";
            }
            else if (!ValidateDuplicateEntryMilestoneSite())
            {
                tempErrorMessage = "ERROR: A site for this management server has already been added. Please specify a different server address or username and check all required options have been completed and try again";
            }
            else if (!loginControl1.TestConnection())
            {
                tempErrorMessage = "ERROR: Unable to connect to the VMS with supplied credentials. Please check the VMS Server Address and Username and check all required options have been completed and try again";
            }

            //Display error message if config invalid, return true if valid
            if (string.IsNullOrEmpty(tempErrorMessage)) return true;
            Notification.ShowAlert(radPanelMilestoneSettings, tempErrorMessage, string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
            return false;
        }

        /// <summary>
        /// For a new site, any existing managed site with an equal server address counts as a
        /// duplicate. For an existing site, keeping its own address passes; a changed address must
        /// not equal any managed site's address. Each managed site's data source is cast to the
        /// model type, and its ServerAddress must be non-null for Equals.
        /// </summary>
        private bool ValidateDuplicateEntryMilestoneSite()
        {
            var serverAddressUri = loginControl1.GetServerAddressUri();

            if (_site.DataSource.SourceId == Guid.Empty)
            {
                return !_controller.Data.Sites[_systemId].ManagedSites.Any(x => ((MilestoneDataSourceModel)x.Value.DataSource).ServerAddress.Equals(serverAddressUri));
            }

            serverAddressUri = loginControl1.GetServerAddressUri();
            if (serverAddressUri.Equals(((MilestoneDataSourceModel)_site.DataSource).ServerAddress)) return true;

            return !_controller.Data.Sites[_systemId].ManagedSites.Any(x => ((MilestoneDataSourceModel)x.Value.DataSource).ServerAddress.Equals(serverAddressUri));
        }

        /// <summary>
        /// Delegates to the email control's own validation and shows one generic alert when it
        /// fails.
        /// </summary>
        private bool SaveEmailSettings()
        {
            if (emailSettingsControl1.IsValid()) return true;

            var tempErrorMessage =
                "ERROR: Some required fields are missing. Please check all required options have been completed and try again";
            Notification.ShowAlert(radPanelMilestoneSettings, tempErrorMessage, string.Empty, NotificationType.MessageError, NotificationPosition.BottomRight);
            return false;
        }

        /// <summary>
        /// Same address and username checks, with the same messages, as SaveMilestoneSettings; an
        /// empty string means both passed.
        /// </summary>
        private string GetConnectionErrorMessage()
        {
            if (!loginControl1.IsServerAddressValid()) return "ERROR: Invalid 'Server Address'. Please ensure you have added a valid IP address or FQDN in the 'Server Address' field and check all required options have been completed and try again";

            if (!loginControl1.IsUsernameValid()) return "ERROR: 'Username' is required. Please enter a valid username and check all required options have been completed and try again";

            return string.Empty;
        }

        /// <summary>
        /// Store the dialog settings on the site, then save the site configuration to the server in the background while the loading dialog is shown
        /// </summary>
        private void Save()
        {
            //Save the login configuration
            loginControl1.Save();

            //Save the conigured site name
            ((MilestoneDataSourceModel)_site.DataSource).Name = textBoxLabel.Text;
            // Only a managed site, which has a parent, gets the parent's name and SiteId copied
            // onto it.
            if (_parentSite != null)
            {
                ((MilestoneDataSourceModel)_site.DataSource).ParentName = ((MilestoneDataSourceModel)_parentSite.DataSource).Name;
                ((MilestoneDataSourceModel)_site.DataSource).ParentSourceId = ((MilestoneDataSourceModel)_parentSite.DataSource).SiteId;
            }

            //Encrypt and save the license count
            var licenseCount = _controller.Encryption.Encrypt(numericUpDownLicenseCount.Value.ToString());
            // Stored as the encrypted text of the decimal value; GetExistingLicenseCount reverses
            // this with Decrypt and Convert.ToInt32.
            _site.SiteConfiguration.EncryptedLicenseCount = licenseCount;

            //Save the notification settings
            var settings = emailSettingsControl1.GetConfiguration(false);

            //General settings
            _site.SiteConfiguration.NotificationsEnabled = settings.EmailNotificationsEnabled;
            _site.SiteConfiguration.DefaultEmailTo = settings.AddressTo;
            // Empty CC and BCC are stored as null, while the To address is stored as returned.
            _site.SiteConfiguration.DefaultEmailCc = string.IsNullOrEmpty(settings.AddressCc) ? null : settings.AddressCc;
            _site.SiteConfiguration.DefaultEmailBcc = string.IsNullOrEmpty(settings.AddressBcc) ? null : settings.AddressBcc;

            //SMTP settings
            if (!settings.CustomSmtpServer)
            {
                // The default server settings replace whatever the email page held; the password
                // is the plain default value, which lets GetIsCustomSmtpServer report false when
                // the dialog is reopened.
                _site.SmtpConfiguration.Host = "smtp.outlook.com";
                _site.SmtpConfiguration.Port = 587;
                _site.SmtpConfiguration.UseTLS = true;
                _site.SmtpConfiguration.Username = "alerts@toolbox.example";
                _site.SmtpConfiguration.Password = new System.Net.NetworkCredential("", _encryptedPassword).Password;
            }
            else
            {
                // Values are taken as the email control returns them; any connection type other
                // than None is saved as TLS.
                _site.SmtpConfiguration.Host = settings.ServerAddress;
                _site.SmtpConfiguration.Username = settings.Username;
                _site.SmtpConfiguration.Password = settings.Password;
                _site.SmtpConfiguration.Port = settings.Port;
                _site.SmtpConfiguration.UseTLS = settings.ConnectionType != MailKit.Security.SecureSocketOptions.None;
            }

            //Save the live monitoring settings
            liveMonitoringSettingsControl1.Save();

            //Save the notifications
            notificationOptions1.Save();

            //Save the interconnect flag
            _site.SiteConfiguration.IncludeInterconnect = radToggleSwitchIncludeInterconnect.Value;

            //Get the connection request from the login object
            var connectionRequest = loginControl1.GetConnectionRequest();

            // This catch covers only building and starting the worker; an exception thrown inside
            // DoWork is handed to RunWorkerCompleted by BackgroundWorker and does not reach it.
            try
            {
                //Create a task to save the configuration
                var saveTask = new BackgroundWorker { WorkerReportsProgress = true };
                // Runs off the UI thread. A new site (empty SourceId) is added with the connection
                // request, an existing one updated; each call returns an empty string on success
                // or an error text, and the site configuration is saved only after an empty
                // result.
                saveTask.DoWork += delegate (object o, DoWorkEventArgs args)
                {
                    //Save to server and return the database id
                    var stringResult = _site.DataSource.SourceId == Guid.Empty ? _controller.MilestoneDataSource.AddDataSource(_systemId, _site.DataSource, connectionRequest) : _controller.MilestoneDataSource.UpdateDataSource(_systemId, _site.DataSource);
                    args.Result = stringResult;

                    if (string.IsNullOrEmpty(stringResult))
                    {
                        args.Result = _controller.SiteConfiguration.Save(((MilestoneDataSourceModel)_site.DataSource).SiteId, _site, connectionRequest);
                    }

                    // Completion is delayed by 3 seconds after the server calls, so the loading
                    // dialog stays up at least that long.
                    Task.Delay(3000).Wait();
                };

                // Runs on the UI thread that started the worker. A non-empty result keeps the
                // dialog open with an error and the edited values still in _site; an empty one
                // publishes ManagedSite, hides the form and the loading dialog, and closes with
                // OK.
                saveTask.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
                {
                    if (!string.IsNullOrEmpty(args.Result.ToString()))
                    {
                        //Hide the dialog
                        LoadingHelper.HideLoadingDialog(this, true);

                        //Show an alert if there was an error
                        var errorMessage = $"ERROR: Problem saving your configuration with the following message: {args.Result}";
                        var result = Notification.ShowDialog(this, "SAVE ERROR", errorMessage, NotificationType.MessageError);
                        return;
                    }

                    this.ManagedSite = _site;
                    this.Hide();
                    LoadingHelper.HideLoadingDialog(this, true);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                };

                if (!saveTask.IsBusy)
                {
                    saveTask.RunWorkerAsync();
                }

                // Shown after the worker starts; the completion handler hides it on both outcomes.
                LoadingHelper.ShowLoadingDialog(this, _buttonSave, _labelSaving, true);
            }
            catch (Exception e)
            {
                // Only the message is logged, and the loading dialog is hidden so the form is
                // usable again.
                Logger.Error(e.Message);
                LoadingHelper.HideLoadingDialog(this, true);
            }
        }

        /// <summary>
        /// A site with no stored count, as for a new site, gives 0; otherwise the decrypted text is
        /// parsed, and Convert.ToInt32 throws on non-numeric text.
        /// </summary>
        private int GetExistingLicenseCount()
        {
            if (string.IsNullOrEmpty(_site.SiteConfiguration.EncryptedLicenseCount))
            {
                return 0;
            }

            return Convert.ToInt32(_controller.Encryption.Decrypt(_site.SiteConfiguration.EncryptedLicenseCount));
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Activated fires each time the form becomes active, such as after an alert dialog closes,
        /// so focus returns to the site name box each time.
        /// </summary>
        private void SiteConfigurationDialog_Activated(object sender, EventArgs e)
        {
            textBoxLabel.Focus();
        }
    }
}
