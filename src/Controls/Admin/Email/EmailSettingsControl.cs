using MailKit.Security;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Properties;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Security;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Admin.Email
{
    public partial class EmailSettingsControl : System.Windows.Forms.UserControl
    {
        private EmailConfiguration _configuration;
        private IEncryptionProvider _encryption;
        private IEmailProvider _email;
        private ILicenseProvider _license;
        private bool _addressFromEditable;
        private bool _isSetup;
        private System.ComponentModel.IContainer components;
        private RadPanel pnl_Container;
        private RadPanel pnl_EmailNotifications;
        private RadToggleSwitch toggle_CustomSmtp;
        private RadLabel lbl_CustomSmtp;
        private RadPanel grp_CustomSmtp;
        private RadDropDownList ddl_Port;
        private RadLabel lbl_Port;
        private RadDropDownList ddl_ConnectionType;
        private RadLabel lbl_ConnectionType;
        private RadLabel lbl_Password;
        private RadTextBox txt_Password;
        private RadTextBox txt_ServerAddress;
        private RadLabel lbl_Username;
        private RadLabel lbl_ServerAddress;
        private RadTextBox txt_Username;
        private RadPanel pnl_CustomSmtp;
        private RadTextBox txt_AddressFrom;
        private RadLabel lbl_AddressFrom;
        private RadLabel lbl_AddressTo;
        private RadTextBox txt_AddressTo;
        private RadPanel pnl_Toggle;
        private RadToggleSwitch radtoggle_EmailNotifications;
        private RadLabel lbl_EmailNotifications;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem btn_SendTestEmail;
        private RadPanel pnl_Buttons;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme;
        private System.Windows.Forms.ToolTip toolTip;
        private RadLabel lbl_AddressBcc;
        private RadTextBox txt_AddressBcc;
        private RadLabel lbl_Info;
        private RadLabel lbl_Addresses;
        private RadPanel grp_Addresses;
        private RadTextBox txt_AddressCc;
        private RadLabel lbl_AddressCc;
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Constructor
        /// </summary>
        public EmailSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Allows for configuration of this control
        /// </summary>
        /// <param name="configuration">Email configuration object</param>
        /// <param name="encryption">Encryption provider</param>
        /// <param name="email">Email provider</param>
        /// <param name="license">License provider</param>
        public void Initialize(EmailConfiguration configuration, IEncryptionProvider encryption, IEmailProvider email, ILicenseProvider license, bool addressFromEditable)
        {
            _configuration = configuration;
            _encryption = encryption;
            _email = email;
            _license = license;
            _addressFromEditable = addressFromEditable;
            LoadSettings();
        }

        /// <summary>
        /// Loads settings
        /// </summary>
        private void LoadSettings()
        {
            // Suppresses the toggle click handlers while controls are filled from the
            // configuration, so loading values does not re-run the UI updates midway; cleared at
            // the end of this method.
            _isSetup = true;

            radtoggle_EmailNotifications.Value = _configuration.EmailNotificationsEnabled;
            txt_AddressFrom.Enabled = _addressFromEditable;
            txt_AddressFrom.Text = _configuration.AddressFrom;
            txt_AddressTo.Text = _configuration.AddressTo;
            txt_AddressCc.Text = _configuration.AddressCc;
            txt_AddressBcc.Text = _configuration.AddressBcc;
            toggle_CustomSmtp.Value = _configuration.CustomSmtpServer;

            // Server fields are only filled when custom SMTP is on; otherwise they stay empty and
            // the stored server values are left untouched on save.
            if (_configuration.CustomSmtpServer)
            {
                txt_ServerAddress.Text = _configuration.ServerAddress;
                txt_Username.Text = _configuration.Username;
                if (!string.IsNullOrEmpty(_configuration.Password))
                {
                    // The stored password is encrypted; an empty one is skipped so Decrypt is
                    // never called on an empty string.
                    txt_Password.Text = _encryption.Decrypt(_configuration.Password);
                }
                // An unparsable or out-of-range stored port becomes 0, which shows as an empty
                // port box rather than an invalid number.
                var port = ValidatePort(_configuration.Port.ToString());
                ddl_Port.Text = port > 0 ? port.ToString() : string.Empty;
                // Only StartTls maps to the "StartTlsWhenAvailable" entry; every other stored
                // option is shown as "None", and saving will then write None back.
                if (_configuration.ConnectionType == SecureSocketOptions.StartTls)
                {
                    ddl_ConnectionType.Text = "StartTlsWhenAvailable";
                }
                else
                {
                    ddl_ConnectionType.Text = "None";
                }
            }

            // Run UI updates
            EmailNotificationsToggled();
            // Runs after EmailNotificationsToggled because that method can switch custom SMTP off
            // when notifications are disabled.
            CustomSmtpToggled();

            _isSetup = false;
        }

        /// <summary>
        /// Returns the current configuration
        /// </summary>
        /// <returns>Email configuration</returns>
        public EmailConfiguration GetConfiguration(bool encryptPassword)
        {
            // IsValid also fills empty From and To boxes with their defaults, so those fields are
            // never empty past this point.
            if (!IsValid())
            {
                DisplayNotification("Please ensure all required fields are properly filled");
                return null;
            }

            // On an exception the partly updated configuration is still returned, so callers
            // cannot tell a failed save from a good one except by the log.
            try
            {
                _configuration.EmailNotificationsEnabled = radtoggle_EmailNotifications.Value;
                if (_addressFromEditable)
                {
                    // The default is the fallback if the address helper returns null; when From is
                    // not editable, the stored sender is kept as loaded.
                    _configuration.AddressFrom = CommonHelper.GetEmailAddresses(txt_AddressFrom.Text) ?? GetDefaultAddressFrom();
                }
                _configuration.AddressTo = CommonHelper.GetEmailAddresses(txt_AddressTo.Text) ?? GetDefaultAddressTo();
                _configuration.AddressCc = CommonHelper.GetEmailAddresses(txt_AddressCc.Text);
                _configuration.AddressBcc = CommonHelper.GetEmailAddresses(txt_AddressBcc.Text);
                _configuration.CustomSmtpServer = toggle_CustomSmtp.Value;
                if (toggle_CustomSmtp.Value)
                {
                    _configuration.ServerAddress = txt_ServerAddress.Text;
                    _configuration.Port = ValidatePort(ddl_Port.Text);
                    _configuration.ConnectionType = GetConnectionType();
                    _configuration.Username = txt_Username.Text;
                    // Callers that pass false get the plain password stored in the shared
                    // configuration object.
                    _configuration.Password = encryptPassword ? Encrypt(txt_Password.Text) : txt_Password.Text;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex);
            }

            return _configuration;
        }

        /// <summary>
        /// Event handler for when the send test email button is clicked
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Event arguments</param>
        private void SendTestEmail_Click(object sender, System.EventArgs e)
        {
            if (!IsValid())
            {
                DisplayNotification("Please ensure all required fields are properly filled");
                return;
            }

            try
            {
                // Works on a clone so a test send never changes the saved configuration before the
                // user saves.
                EmailConfiguration testConfiguration = _configuration.Clone();
                testConfiguration.EmailNotificationsEnabled = radtoggle_EmailNotifications.Value;
                // Addresses are only copied when notifications are on; otherwise the clone keeps
                // the stored addresses.
                if (radtoggle_EmailNotifications.Value)
                {
                    testConfiguration.AddressFrom = txt_AddressFrom.Text;
                    testConfiguration.AddressTo = CommonHelper.GetEmailAddresses(txt_AddressTo.Text);
                    // An empty Cc or Bcc box becomes null, unlike GetConfiguration, which passes
                    // the empty text to the helper.
                    testConfiguration.AddressCc = string.IsNullOrEmpty(txt_AddressCc.Text) ? null : CommonHelper.GetEmailAddresses(txt_AddressCc.Text);
                    testConfiguration.AddressBcc = string.IsNullOrEmpty(txt_AddressBcc.Text) ? null : CommonHelper.GetEmailAddresses(txt_AddressBcc.Text);
                }
                testConfiguration.CustomSmtpServer = toggle_CustomSmtp.Value;
                if (toggle_CustomSmtp.Value)
                {
                    testConfiguration.ServerAddress = txt_ServerAddress.Text;
                    testConfiguration.Username = txt_Username.Text;
                    // The test configuration always carries the encrypted password, matching what
                    // the email provider gets from saved settings.
                    testConfiguration.Password = Encrypt(txt_Password.Text);
                    testConfiguration.Port = ValidatePort(ddl_Port.Text);
                    testConfiguration.ConnectionType = GetConnectionType();
                }

                // Send test email
                var sent = _email.SendTestEmail(testConfiguration);
                if (sent)
                {
                    Extensions.Notification.ShowAlert(this, "A test email was sent to your email. Please check your inbox", string.Empty, Enum.NotificationType.MessageSuccess, position: Enum.NotificationPosition.BottomRight);
                    return;
                }
                else
                {
                    DisplayNotification("There was an error sending a test email. Please check your settings and try again");
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Errors during the test send are only logged; the user sees no notification in
                // this path.
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns true if all controls are filled out with valid (or default) data
        /// </summary>
        /// <returns>True if all controls are filled out with valid (or default) data</returns>
        public bool IsValid()
        {
            var isValid = true;

            // Skip validating if using default settings
            if (!radtoggle_EmailNotifications.Value)
            {
                return true;
            }

            // From
            if (string.IsNullOrEmpty(txt_AddressFrom.Text))
            {
                txt_AddressFrom.Text = GetDefaultAddressFrom();
            }
            var valid = IsValidEmailList(txt_AddressFrom.Text);
            Extensions.InputValidation.IsValid(txt_AddressFrom, valid);
            if (!valid)
            {
                isValid = false;
            }

            // To
            if (string.IsNullOrEmpty(txt_AddressTo.Text))
            {
                txt_AddressTo.Text = GetDefaultAddressTo();
            }
            valid = IsValidEmailList(txt_AddressTo.Text);
            Extensions.InputValidation.IsValid(txt_AddressTo, valid);
            if (!valid)
            {
                isValid = false;
            }

            // CC
            if (!string.IsNullOrEmpty(txt_AddressCc.Text))
            {
                valid = IsValidEmailList(txt_AddressCc.Text);
                Extensions.InputValidation.IsValid(txt_AddressCc, valid);
                if (!valid)
                {
                    isValid = false;
                }
            }

            // BCC
            if (!string.IsNullOrEmpty(txt_AddressBcc.Text))
            {
                valid = IsValidEmailList(txt_AddressBcc.Text);
                Extensions.InputValidation.IsValid(txt_AddressBcc, valid);
                if (!valid)
                {
                    isValid = false;
                }
            }
            // ValidateCustomSmtp runs first and is always called, so the server and port fields
            // are marked even when an address field already failed.
            return ValidateCustomSmtp() && isValid;
        }

        /// <summary>
        /// Checks if the given list of email addresses are valid
        /// </summary>
        /// <param name="emailList">List of email addresses to check</param>
        /// <returns>True if all emails validate. False otherwise</returns>
        private bool IsValidEmailList(string emailList)
        {
            var splitList = emailList.Replace(',', ';').Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (var email in splitList)
            {
                try
                {
                    // MailAddress throws on a malformed address; the exception is the only signal
                    // used, and the instance is discarded.
                    new System.Net.Mail.MailAddress(email.Trim());
                }
                catch (System.Exception)
                {
                    // One bad entry fails the whole list.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates custom SMTP settings
        /// </summary>
        /// <returns>True if all custom SMTP controls are filled out with valid (or default) data</returns>
        private bool ValidateCustomSmtp()
        {
            // Skip validating if not using a custom SMTP server
            if (!toggle_CustomSmtp.Value)
            {
                return true;
            }

            // Server address
            var valid = !string.IsNullOrEmpty(txt_ServerAddress.Text);
            Extensions.InputValidation.IsValid(txt_ServerAddress, valid);

            // Port
            var port = ValidatePort(ddl_Port.Text);
            // ValidatePort returns 0 for anything invalid, so 0 means invalid.
            var portValid = port > 0;
            Extensions.InputValidation.IsValid(ddl_Port, portValid);

            return valid && portValid;
        }

        /// <summary>
        /// Encrypts the given string
        /// </summary>
        /// <param name="text">Text to encrypt</param>
        /// <returns>Encrypted string</returns>
        private string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                // An empty password is stored as an empty string, not encrypted, which is why
                // LoadSettings skips decryption when it is empty.
                return string.Empty;
            }
            return _encryption.Encrypt(text);
        }

        /// <summary>
        /// Retrieves and returns the current connection type
        /// </summary>
        /// <returns>Connection type</returns>
        private SecureSocketOptions GetConnectionType()
        {
            // Compares against the display text; renaming the drop-down entry would silently map
            // every choice to None.
            if (ddl_ConnectionType.Text == "StartTlsWhenAvailable")
            {
                return SecureSocketOptions.StartTls;
            }
            else
            {
                return SecureSocketOptions.None;
            }
        }

        /// <summary>
        /// Checks the given string to see if it is a valid port
        /// </summary>
        /// <param name="port">String to check</param>
        /// <returns>The port if it is valid. 0 otherwise</returns>
        private int ValidatePort(string port)
        {
            if (string.IsNullOrEmpty(port))
            {
                return 0;
            }
            var result = false;
            if (int.TryParse(port, out int parsedPort))
            {
                // Accepts 1 to 65535; for example "0", "70000" or "abc" all return 0.
                result = parsedPort > 0 && parsedPort <= 65535;
            }
            if (!result)
            {
                return 0;
            }
            return parsedPort;
        }

        /// <summary>
        /// Fires when email notifications are toggled on or off
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Event arguments</param>
        private void radtoggle_EmailNotifications_Click(object sender, System.EventArgs e)
        {
            // Ignores clicks raised while LoadSettings sets the toggle values.
            if (_isSetup)
            {
                return;
            }

            // Update UI
            EmailNotificationsToggled();
            CustomSmtpToggled();
        }

        /// <summary>
        /// Fires when custom SMTP is toggled on or off
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Event arguments</param>
        private void toggle_CustomSmtp_Click(object sender, System.EventArgs e)
        {
            if (_isSetup)
            {
                return;
            }

            // Update UI
            CustomSmtpToggled();
        }

        /// <summary>
        /// Updates the UI when email notifications are toggled
        /// </summary>
        private void EmailNotificationsToggled()
        {
            var enabled = radtoggle_EmailNotifications.Value;
            grp_Addresses.Enabled = enabled;
            toggle_CustomSmtp.Enabled = enabled;
            // Disabling notifications also switches custom SMTP off, so the SMTP group cannot stay
            // enabled while its toggle is disabled.
            if (!enabled)
            {
                // Turning back off - turn the custom SMTP toggle back off as well
                if (toggle_CustomSmtp.Value)
                {
                    toggle_CustomSmtp.Value = false;
                }
            }
            // Defaults are put into the address boxes whether notifications are on or off.
            txt_AddressFrom.Text = string.IsNullOrEmpty(txt_AddressFrom.Text) ? GetDefaultAddressFrom() : txt_AddressFrom.Text;
            txt_AddressTo.Text = !string.IsNullOrEmpty(txt_AddressTo.Text) ? txt_AddressTo.Text : GetDefaultAddressTo();
            btn_SendTestEmail.Enabled = enabled;
        }

        /// <summary>
        /// Update the UI when custom SMTP is toggled
        /// </summary>
        private void CustomSmtpToggled()
        {
            var enabled = toggle_CustomSmtp.Value;
            grp_CustomSmtp.Enabled = enabled;
        }

        /// <summary>
        /// Displays an error notification with the given message
        /// </summary>
        /// <param name="message">Notification message</param>
        private void DisplayNotification(string message)
        {
            Extensions.Notification.ShowAlert(this, message, string.Empty, ManagementToolbox.Enum.NotificationType.MessageError, position: ManagementToolbox.Enum.NotificationPosition.BottomRight);
        }

        /// <summary>
        /// Fires when a key is pressed while the focus is on the port text box
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Key press events</param>
        private void port_textbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Blocks every non-digit key except control keys such as Backspace, so the port
            // holds only digits but can still be edited.
            e.Handled = !System.Char.IsDigit(e.KeyChar) && !System.Char.IsControl(e.KeyChar);
        }
        /// <summary>
        /// Returns the default from address
        /// </summary>
        /// <returns>Default from address</returns>
        private string GetDefaultAddressFrom()
        {
            return "no-reply@milestone.local";
        }

        /// <summary>
        /// Returns the default to address
        /// </summary>
        /// <returns>Default to address</returns>
        private string GetDefaultAddressTo()
        {
            // The default recipient comes from the license provider and may be empty if the
            // license has no email.
            return _license.Email;
        }

        /// <summary>
        /// Dispose this control
        /// </summary>
        /// <param name="disposing">True if disposing, false otherwise</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released when called from Dispose; the
            // finalizer path leaves them to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
