/*
 * Builds HTML notification emails and sends them over SMTP with MailKit. The messages cover
 * cameras not providing video, servers not responding, a reached cap on concurrent outage
 * notifications, a test message and a sales contact request. The public SendNotification overloads
 * all funnel into the two list-based overloads. Those pick a CreateMessage variant to fill a
 * template and address the message, then send through either the configured custom SMTP server or
 * the fixed built-in host. Notification sends run on a BackgroundWorker and return at once, while
 * the test and sales emails connect synchronously and report success as a bool. Several failure
 * paths log and set EmailNotificationsEnabled to false on the shared settings, so later
 * notifications return early until it is turned back on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security;
using System.Text;
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Providers.Security;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Providers.Client
{
    /// <summary>
    /// Reads _settings.Config afresh on every call, so SMTP and address changes take effect on the
    /// next send without rebuilding the provider.
    /// </summary>
    public class EmailProvider : IEmailProvider, IBaseProvider
    {
        /// <summary>
        /// Chooses which template and send path a notification takes; only CameraNotResponding uses
        /// the camera-table template, and MaxNotificationCount is the only type the parameterless
        /// overload lets through.
        /// </summary>
        public enum EmailNotificationType
        {
            CameraNotResponding,
            MaxNotificationCount,
            ServerStopped
        }

        /// <summary>
        /// Supplies the sender display text, the fallback recipient and the whole body of the sales
        /// contact email.
        /// </summary>
        private readonly ILicenseProvider _license;
        /// <summary>
        /// Holds the SMTP settings, address lists and the enabled flag; send failures write
        /// EmailNotificationsEnabled back into it.
        /// </summary>
        private readonly IPrivoRio _settings;
        /// <summary>
        /// Decrypts stored SMTP passwords just before a connection; values are kept encrypted in
        /// configuration.
        /// </summary>
        private readonly IEncryptionProvider _encryption;

        /// <summary>
        /// Built-in SMTP password kept as a SecureString and turned back into a plain string
        /// through NetworkCredential each time the fixed host is used.
        /// </summary>
        private readonly SecureString _password;

        protected readonly ILog Logger = LogManager.GetLogger(typeof(EmailProvider));

        // Holds notification data for cameras we've already sent outages emails for
        private List<string> _sentNotifications = new List<string>();

        #region Local Consts

        /// <summary>
        /// Host and port used whenever CustomSmtpServer is off, always with StartTls and the
        /// built-in credentials.
        /// </summary>
        private readonly string _hostName = "smtp.office365.com";
        private readonly int _port = 587;

        /// <summary>
        /// Substituted for [IMAGE_LOCATION] in every template-based message; the sales contact
        /// email does not use it.
        /// </summary>
        private string _imageLocation = "https://images.toolbox-mail.example/images/email/Exchange_microphone.png";

        private string _testEmailSubject =  "Test Email from Mgmt Toolbox";
        /// <summary>
        /// Every placeholder here is filled by CreateTestEmailMessage; a placeholder left
        /// unreplaced would appear literally in the sent HTML.
        /// </summary>
        private string _testEmailTemplate =  "<html><body><h2>[MESSAGE_TITLE]</h2><img src=\"[IMAGE_LOCATION]\" /><h3>[LIST_OF_CAMERAS_TITLE2]</h3><p>You have configured this email as a recipient of Mgmt Toolbox's notification emails.</p><p>Sent on [SENT_TIME]</p></body></html>";

        /// <summary>
        /// Passed through string.Format with a camera count, but the text has no {0} item, so
        /// Format returns it unchanged and the count never appears.
        /// </summary>
        private string _NotProvidingVideoNotificationSubject =  "Camera Not Providing Video";
        private string _NotProvidingVideoNotification =  "Camera Not Providing Video Notification";

        /// <summary>
        /// Filled by the parameterless CreateMessage; [THRESHOLD_CAMERAS_OFFLINE2] receives
        /// MaxConcurrentEmailNotifications.
        /// </summary>
        private string _MaxOutageNotificationsTemplate =  "<html><body><h2>[MESSAGE_TITLE]</h2><img src=\"[IMAGE_LOCATION]\" /><h3>[LIST_OF_CAMERAS_TITLE2]</h3><p>A threshold for the maximum number of simultaneous outage notifications has been reached. Notifications will stop being sent out until the number of offline cameras falls below the threshold.</p><p>Once the number of outaged cameras falls below [THRESHOLD_CAMERAS_OFFLINE2] again, outage notifications will continue being sent out.</p><p>Sent on [SENT_TIME]</p></body></html>";

        private string _CameraNotProvidingVideoSubject =  "Camera Not Providing Video";
        private string _CameraNotProvidingVideoTitle =  "Camera Not Providing Video";
        /// <summary>
        /// [THRESHOLD_CAMERAS_OFFLINE] receives NotProvidingVideoThresholdSeconds and
        /// [LIST_OF_CAMERAS] receives one table row per camera.
        /// </summary>
        private string _NotProvidingVideoTemplate =  "<html><body><h2>[MESSAGE_TITLE]</h2><img src=\"[IMAGE_LOCATION]\" /><h3>[LIST_OF_CAMERAS_TITLE2]</h3><p>If a camera goes offline after receiving an initial notification, another email will be sent with potential remedial actions for the issue.</p><p>Threshold: [THRESHOLD_CAMERAS_OFFLINE] seconds</p><p>[LIST_OF_CAMERAS_TITLE]</p><table>[LIST_OF_CAMERAS]</table><p>Sent on [SENT_TIME]</p></body></html>";

        /// <summary>
        /// {0} receives the first server's name, so a server named NVR-1 gives "Server Not
        /// Responding: NVR-1".
        /// </summary>
        private string _ServerNotRespondingSubject =  "Server Not Responding: {0}";
        private string _ServerNotRespondingTitle =  "Server Not Responding";
        /// <summary>
        /// [LIST_OF_SERVERS] receives one row per server holding its name and IP address.
        /// </summary>
        private string _ServerNotRespondingTemplate =  "<html><body><h2>[MESSAGE_TITLE]</h2><img src=\"[IMAGE_LOCATION]\" /><h3>[LIST_OF_CAMERAS_TITLE2]</h3><table>[LIST_OF_SERVERS]</table><p>Sent on [SENT_TIME]</p></body></html>";
        #endregion

        public EmailProvider(ILicenseProvider license, IPrivoRio settings, IEncryptionProvider encryption)
        {
            _license = license;
            _settings = settings;
            // Only the password is kept; the empty user name given to NetworkCredential is
            // discarded.
            _password = new NetworkCredential("", "<smtp-password>").SecurePassword;

            _encryption = encryption;
        }

        /// <summary>
        /// Any other type returns silently, because those need a camera or server to describe; the
        /// empty list lets the list overload skip its camera check and build the max-count message.
        /// </summary>
        public void SendNotification(EmailNotificationType type)
        {
            if(type != EmailNotificationType.MaxNotificationCount)
                return;

            SendNotification(new List<DeviceModel>(), type);
        }

        /// <summary>
        /// Wraps the single server so it takes the same path as a list of one.
        /// </summary>
        public void SendNotification(ServerModel serverModel, EmailNotificationType type)
        {
            SendNotification(new List<ServerModel> { serverModel }, type);
        }

        /// <summary>
        /// The id is lowercased for the lookup; a match only writes an info log, and the method
        /// goes on to the list overload either way.
        /// </summary>
        public void SendNotification(DeviceModel camera, EmailNotificationType type)
        {
            if (_sentNotifications.Contains(camera.DeviceId.ToLower()))
            {
                Logger.InfoFormat("Already sent an offline notification for device '{0}'. Another notification will not be sent for this camera", camera.DeviceId);
            }

            SendNotification(new List<DeviceModel> { camera }, type);
        }
        
        /// <summary>
        /// Returns early when notifications are disabled or the list is null or empty, so
        /// CreateMessage(serverModels) never sees an empty list here.
        /// </summary>
        public void SendNotification(List<ServerModel> serverModels, EmailNotificationType type)
        {
            // Ensure we have enabled notifications and models aren't null
            if (!_settings.Config.EmailNotificationsEnabled ||
                serverModels == null || !serverModels.Any())
                return;

            // Any exception while building or queuing disables notifications in the shared
            // settings before logging.
            try
            {
                // Create mail message
                var email = CreateMessage(serverModels);

                // The camera argument is null, so both send helpers take their per-server loop.
                if (_settings.Config.CustomSmtpServer)
                {
                    SendEmailAsync(null, serverModels, email, type);
                    return;
                }
                SendGenericEmailAsync(null, serverModels, email, type);
            }
            catch (Exception ex)
            {
                _settings.Config.EmailNotificationsEnabled = false;
                Logger.Error("Could not send email notification:");
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// An empty or null list passes the guard for non-camera types, which is how
        /// MaxNotificationCount reaches CreateMessage() with no cameras.
        /// </summary>
        public void SendNotification(List<DeviceModel> cameras, EmailNotificationType type)
        {
            // Ensure we have enabled notifications
            if (!_settings.Config.EmailNotificationsEnabled)
                return;

            // Ensure cameras isn't null or empty if we are sending a cameras not providing video notification
            if (type == EmailNotificationType.CameraNotResponding && (cameras == null || !cameras.Any()))
                return;

            // Unlike the server overload, this catch only logs and leaves notifications enabled.
            try
            {
                // Create mail message.
                var email = type == EmailNotificationType.CameraNotResponding
                    ? CreateMessage(cameras)
                    : CreateMessage();

                // Cameras is passed non-null and servers null, so the whole camera message goes
                // out as one send however many cameras it lists; a null list with a non-camera
                // type reaches the helpers as two nulls and nothing is sent.
                if (_settings.Config.CustomSmtpServer)
                {
                    SendEmailAsync(cameras, null, email, type);
                    return;
                }
                SendGenericEmailAsync(cameras, null, email, type);
            }
            catch (Exception ex)
            {
                Logger.Error("Could not send email notification:");
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// SMTP settings and the sender come from the passed config, but the To list is read from
        /// the saved settings; returns false at once when the passed config has notifications
        /// disabled.
        /// </summary>
        public bool SendTestEmail(EmailConfiguration config)
        {
            if (!config.EmailNotificationsEnabled)
                return false;

            try
            {
                //Create generic test message
                var email = CreateTestEmailMessage();
                // Clears everything AddRecepients added from the saved settings, so the saved Cc
                // and Bcc lists are dropped and only the addresses set below remain.
                email.From.Clear();
                email.To.Clear();
                email.Cc.Clear();
                email.Bcc.Clear();

                // Add senders and receipients
                email.From.Add(new MailboxAddress("Mgmt Toolbox", config.AddressFrom));

                var recepientList = _settings.Config.AddressTo.Replace(',', ';').Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var recepient in recepientList)
                {
                    email.To.Add(new MailboxAddress(string.Empty, recepient.Trim()));
                }

                // Custom SMTP
                if (config.CustomSmtpServer)
                {
                    // Configure SMTP client
                    string hostName = config.ServerAddress;
                    int port = config.Port;
                    var connectionType = config.ConnectionType;
                    string username = config.Username;
                    // Only a non-empty stored password is decrypted; an empty one stays empty.
                    string password = !string.IsNullOrEmpty(config.Password) ? _encryption.Decrypt(config.Password) : string.Empty;

                    // SendEmail blocks until the message is sent or fails, and its catch disables
                    // notifications in the saved settings on failure.
                    if (SendEmail("Test", string.Empty, email, hostName, port, connectionType, username, password))
                    {
                        Logger.Info("Test Email Sent");
                        return true;
                    }
                    // A failed custom send does not fall back to the built-in host.
                    return false;
                }

                // Generic SMTP
                if (SendEmail("Test", string.Empty, email, _hostName, _port, SecureSocketOptions.StartTls, "<smtp-username>", new NetworkCredential("", _password).Password))
                {
                    Logger.Info("Test Email Sent");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Could not send test email.");
                Logger.Error(ex);
            }
            // Reached when the built-in send returns false or anything above throws.
            return false;
        }

        /// <summary>
        /// Always uses the built-in host regardless of CustomSmtpServer, and the result reports
        /// whether the message was sent.
        /// </summary>
        public bool SendChannelSalesContactEmail()
        {
            try
            {
                // Create mail message. It's the same for all notifications
                var email = CreateSalesContactEmailMessage();
                // Removes the configured recipients and sender that AddRecepients added, so the
                // request goes only to the addresses set below.
                email.From.Clear();
                email.To.Clear();
                email.Cc.Clear();
                email.Bcc.Clear();
                // The sender address is the license email, and the display name appends the
                // license name with "_(unknown)" removed.
                email.From.Add(new MailboxAddress("Channel Sales Contact Request: " + _license.FullName.Trim().Replace("_(unknown)", ""), _license.Email));

                // always send to sales
                email.To.Add(new MailboxAddress("Channel Sales Contact Request", Logic.ChannelSalesEmail));
                email.To.Add(new MailboxAddress("Channel Sales Contact Request", "channelsales@sales-contact.example"));

                // Send generic SMTP
                if (SendEmail("License aproaching activations cap", string.Empty, email, _hostName, _port, SecureSocketOptions.StartTls, "<smtp-username>", new NetworkCredential("", _password).Password))
                {
                    Logger.Info("Channel sales contact email sent.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Could not send sales contact email.");
                Logger.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Sends through the fixed built-in host using the built-in credentials, queued on
        /// background workers.
        /// </summary>
        private void SendGenericEmailAsync(List<DeviceModel> cameras, List<ServerModel> serverModels, MimeMessage email, EmailNotificationType type)
        {
            try
            {
                // Built from a fixed prefix and the license name rather than a mailbox, and
                // appended after whatever From entries AddRecepients already set.
                string from = string.Format("TaltaVo: {0}", _license.FullName.Trim().Replace("_(unknown)", ""));
                email.From.Add(new MailboxAddress("Mgmt Toolbox", from));

                // Make sure we've set a receipient
                if (!email.To.Any())
                    email.To.Add(new MailboxAddress(_license.FullName, _license.Email));

                // Send cameras not providing video notifications
                if (cameras != null)
                {
                    if (type == EmailNotificationType.MaxNotificationCount)
                    {
                        SendEmailAsync(string.Empty, string.Empty, email, _hostName, _port, SecureSocketOptions.StartTls, "<smtp-username>", new NetworkCredential("", _password).Password);
                        return;
                    }
                    // Server name and id are empty, so the success log for camera messages shows
                    // blank server details.
                    SendEmailAsync(string.Empty, string.Empty, email, _hostName, _port, SecureSocketOptions.StartTls, "<smtp-username>", new NetworkCredential("", _password).Password);
                    return;
                }

                // Send server offline notifications
                if (serverModels != null)
                {
                    // Each server gets its own background send of the same message, which lists
                    // all servers; with three servers the three-row message is queued three times.
                    foreach (var serverModel in serverModels)
                    {
                        SendEmailAsync(serverModel.Name, serverModel.Id, email, _hostName, _port, SecureSocketOptions.StartTls, "<smtp-username>", new NetworkCredential("", _password).Password);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions raised while queuing land here; failures during the actual send
                // are caught inside the worker.
                _settings.Config.EmailNotificationsEnabled = false;
                Logger.Error("Could not send email notification:");
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Sends through the custom SMTP server, reading host, port, mode and credentials from the
        /// saved settings at call time.
        /// </summary>
        private void SendEmailAsync(List<DeviceModel> cameras, List<ServerModel> serverModels, MimeMessage email, EmailNotificationType type)
        {
            // Get configuration
            string hostName = _settings.Config.SmtpServerAddress;
            int port = _settings.Config.SmtpPort;
            var connectionType = _settings.Config.SmtpConnectionType;
            string username = _settings.Config.SmtpUsername;
            // The stored password is decrypted only when present, so an empty setting reaches
            // Authenticate as an empty string.
            string password = !string.IsNullOrEmpty(_settings.Config.SmtpPassword) ? _encryption.Decrypt(_settings.Config.SmtpPassword) : string.Empty;

            Logger.InfoFormat("Sending Email through server \"{0}:{1}\"", hostName, port);

            // Send cameras not providing video notifications
            if (cameras != null)
            {
                // One send covers the whole camera message.
                SendEmailAsync(string.Empty, string.Empty, email, hostName, port, connectionType, username, password);
                return;
            }
            // Send server offline notifications
            if (serverModels != null)
            {
                // One background send per server, each logged with that server's name and id.
                foreach (var serverModel in serverModels)
                {
                    SendEmailAsync(serverModel.Name, serverModel.Id, email, hostName, port, connectionType, username, password);
                }
            }
        }

        /// <summary>
        /// Synchronous send that returns true only after client.Send succeeds; a null message still
        /// connects and disconnects, but returns false.
        /// </summary>
        private bool SendEmail(string serverName, string serverGuid, MimeMessage email, string hostName, int port, SecureSocketOptions connectionType, string username, string password)
        {
            bool success = false;

            try
            {
                // Connect to SMTP server and wait on sending email
                using (var client = new SmtpClient())
                {
                    // Accepts the server certificate only when .NET reports no SSL policy errors.
                    client.ServerCertificateValidationCallback = (s, q, w, r) => { return r == SslPolicyErrors.None; };
                    // A configured None is turned into Auto, letting MailKit choose the TLS mode
                    // from the port and server capabilities.
                    if (connectionType == SecureSocketOptions.None)
                        client.Connect(hostName, port, SecureSocketOptions.Auto);
                    else
                        client.Connect(hostName, port, connectionType);

                    // Authenticates only when the server advertises mechanisms, so servers without
                    // authentication are used anonymously.
                    if (client.AuthenticationMechanisms.Any())
                    {
                        client.Authenticate(username, password);
                    }

                    if (email != null)
                    {
                        client.Send(email);
                        Logger.Info("Sent Email Notification for server " + serverGuid + " - " + serverName);
                        success = true;
                    }

                    // Disconnect from SMTP server
                    client.Disconnect(true);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including connect or login errors during a test email, turns
                // notifications off in the shared settings.
                _settings.Config.EmailNotificationsEnabled = false;
                Logger.Error("Could not send email notification:");
                Logger.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Creates a fresh BackgroundWorker per call, so IsBusy is always false below and the
        /// caller returns before the connection is made.
        /// </summary>
        private void SendEmailAsync(string serverName, string serverGuid, MimeMessage email, string hostName, int port, SecureSocketOptions connectionType, string username, string password)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (object o, DoWorkEventArgs args) =>
            {
                try
                {
                    // Connect to SMTP server and wait on sending email
                    using (var client = new SmtpClient())
                    {
                        // Uses the same certificate rule and None-to-Auto mapping as SendEmail.
                        client.ServerCertificateValidationCallback = (s, q, w, r) => { return r == SslPolicyErrors.None; };
                        if (connectionType == SecureSocketOptions.None)
                            client.Connect(hostName, port, SecureSocketOptions.Auto);
                        else
                            client.Connect(hostName, port, connectionType);

                        if (client.AuthenticationMechanisms.Any())
                        {
                            client.Authenticate(username, password);
                        }

                        if (email != null)
                        {
                            client.Send(email);
                            Logger.Info("Sent Email Notification for server " + serverGuid + " - " + serverName);
                        }

                        // Disconnect from SMTP server
                        client.Disconnect(true);
                    }
                }
                catch (Exception ex)
                {
                    // Runs on the worker thread, so this write to the shared settings can land
                    // after the caller has moved on.
                    _settings.Config.EmailNotificationsEnabled = false;
                    Logger.Error("Could not send email notification:");
                    Logger.Error(ex);
                }
            };
            // Once everything is set, invoke background worker
            if (!bw.IsBusy)
            {
                // Exceptions never reach RunWorkerCompleted because DoWork catches everything
                // itself.
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Returns null on any failure, for example a null list failing at Count; callers pass the
        /// result straight to the send helpers.
        /// </summary>
        private MimeMessage CreateMessage(List<DeviceModel> cameras)
        {
            var email = new MimeMessage();

            try
            {
                // Recipients are set before the body so the message is addressed even though the
                // template steps below may throw.
                AddRecepients(email);

                // Local time, rendered as full month name, day and four-digit year, then 12-hour
                // time with seconds and AM/PM.
                var now = DateTime.Now;

                // create BodyBuilder which builds email into html
                var htmlBody = _NotProvidingVideoTemplate.Replace("[SENT_TIME]", now.ToString("MMMM d, yyyy") + " at " + now.ToString("h:mm:ss tt"));
                htmlBody = htmlBody.Replace("[IMAGE_LOCATION]", _imageLocation);
                // set list of cameras
                var cameraCount = cameras.Count;
                // More than one camera takes the plural wording; a single camera, or an empty
                // list, takes the singular branch.
                if (cameraCount > 1)
                {
                    email.Subject = string.Format(_NotProvidingVideoNotificationSubject, cameraCount);

                    htmlBody = htmlBody.Replace("[MESSAGE_TITLE]", string.Format(_NotProvidingVideoNotification, cameraCount));
                    htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS_TITLE]", "List of outaged cameras");
                    htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS_TITLE2]", string.Format(_NotProvidingVideoNotification, cameraCount));
                }
                else
                {
                    // The subject has no format item, so the camera name is not inserted; the ?.
                    // only keeps an empty list from throwing here.
                    email.Subject = string.Format(_CameraNotProvidingVideoSubject, cameras.FirstOrDefault()?.Name);
                    htmlBody = htmlBody.Replace("[MESSAGE_TITLE]", _CameraNotProvidingVideoTitle);
                    htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS_TITLE]", "List of outaged cameras");
                    htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS_TITLE2]", _CameraNotProvidingVideoTitle);
                }
                htmlBody = htmlBody.Replace("[THRESHOLD_CAMERAS_OFFLINE]", _settings.Config.NotProvidingVideoThresholdSeconds.ToString());

                // Each row holds server name, camera name and URI in that order.
                var cameraList = new StringBuilder();
                foreach (var camera in cameras)
                {
                    cameraList.Append("<tr>");
                    cameraList.AppendFormat("<td>{0}</td>", camera.ServerName);
                    cameraList.AppendFormat("<td>{0}</td>", camera.Name);
                    cameraList.AppendFormat("<td>{0}</td>", camera.Uri);
                    cameraList.Append("</tr>");
                }

                htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS]", cameraList.ToString());

                // BodyBuilder wraps the HTML string into a MIME body part.
                var message = new BodyBuilder { HtmlBody = htmlBody };

                // set email body and send it
                email.Body = message.ToMessageBody();
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to create email message.");
                Logger.Error(ex);
                return null;
            }
            return email;
        }

        /// <summary>
        /// FirstOrDefault().Name throws on an empty list, which is caught and turned into a null
        /// return; the calling overload filters empty lists first.
        /// </summary>
        private MimeMessage CreateMessage(List<ServerModel> serverModels)
        {
            var email = new MimeMessage();

            try
            {
                AddRecepients(email);

                // The subject names only the first server even when several are listed.
                email.Subject = string.Format(_ServerNotRespondingSubject, serverModels.FirstOrDefault().Name);

                var now = DateTime.Now;

                // create BodyBuilder which builds email into html
                var htmlBody = _ServerNotRespondingTemplate.Replace("[SENT_TIME]", now.ToString("MMMM d, yyyy") + " at " + now.ToString("h:mm:ss tt"));
                htmlBody = htmlBody.Replace("[MESSAGE_TITLE]", _ServerNotRespondingTitle);
                htmlBody = htmlBody.Replace("[IMAGE_LOCATION]", _imageLocation);
                htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS_TITLE2]", _ServerNotRespondingTitle);

                // get list of servers
                var cameraList = new StringBuilder();
                foreach (var serverModel in serverModels)
                {
                    cameraList.Append("<tr>");
                    cameraList.AppendFormat("<td>{0}</td>", serverModel.Name);
                    cameraList.AppendFormat("<td>{0}</td>", serverModel.IpAddress);
                    cameraList.Append("</tr>");
                }
                htmlBody = htmlBody.Replace("[LIST_OF_SERVERS]", cameraList.ToString());

                var message = new BodyBuilder { HtmlBody = htmlBody };
                // set email body and send it
                email.Body = message.ToMessageBody();
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to create email message.");
                Logger.Error(ex);
                return null;
            }
            return email;
        }

        /// <summary>
        /// Builds the max-count notice, which carries no camera list.
        /// </summary>
        private MimeMessage CreateMessage()
        {
            var email = new MimeMessage();

            try
            {
                AddRecepients(email);
                var subject = string.Format(_NotProvidingVideoNotificationSubject, string.Format("Maximum number of simultaneous outages notifications reached", _settings.Config.MaxConcurrentEmailNotifications));
                email.Subject = subject;

                var now = DateTime.Now;
                // create BodyBuilder which builds email into html
                var htmlBody = _MaxOutageNotificationsTemplate.Replace("[SENT_TIME]", now.ToString("MMMM d, yyyy") + " at " + now.ToString("h:mm:ss tt"));

                // Format returns the text unchanged, so the title does not show the configured
                // maximum.
                var title = string.Format(_NotProvidingVideoNotification, _settings.Config.MaxConcurrentEmailNotifications);
                htmlBody = htmlBody.Replace("[MESSAGE_TITLE]", title);
                htmlBody = htmlBody.Replace("[IMAGE_LOCATION]", _imageLocation);
                htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS_TITLE2]", title);
                // Puts the configured maximum into the sentence about when notifications resume.
                htmlBody = htmlBody.Replace("[THRESHOLD_CAMERAS_OFFLINE2]", _settings.Config.MaxConcurrentEmailNotifications.ToString());

                var message = new BodyBuilder { HtmlBody = htmlBody };

                // set email body and send it
                email.Body = message.ToMessageBody();
            }
            catch (Exception ex)
            {
                Logger.Error("Could not create email message.");
                Logger.Error(ex);
                return null;
            }
            return email;
        }

        /// <summary>
        /// AddRecepients fills the message from saved settings, and SendTestEmail then clears and
        /// replaces those addresses.
        /// </summary>
        private MimeMessage CreateTestEmailMessage()
        {
            var email = new MimeMessage();

            try
            {
                AddRecepients(email);
                email.Subject = _testEmailSubject;

                var now = DateTime.Now;
                // create BodyBuilder which builds email into html
                var htmlBody = _testEmailTemplate.Replace("[SENT_TIME]", now.ToString("MMMM d, yyyy") + " at " + now.ToString("h:mm:ss tt"));
                htmlBody = htmlBody.Replace("[MESSAGE_TITLE]", _testEmailSubject);
                htmlBody = htmlBody.Replace("[IMAGE_LOCATION]", _imageLocation);
                htmlBody = htmlBody.Replace("[LIST_OF_CAMERAS_TITLE2]", _testEmailSubject);
                var message = new BodyBuilder { HtmlBody = htmlBody };

                // set email body and send it
                email.Body = message.ToMessageBody();
            }
            catch (Exception ex)
            {
                Logger.Error("Could not create email message.");
                Logger.Error(ex);
                return null;
            }
            return email;
        }

        /// <summary>
        /// Returns null on failure; SendChannelSalesContactEmail then throws on the null message,
        /// catches it and returns false.
        /// </summary>
        private MimeMessage CreateSalesContactEmailMessage()
        {
            var email = new MimeMessage();

            try
            {
                AddRecepients(email);
                email.Subject = "Mgmt Toolbox: Channel sales contact";

                var htmlBody = new StringBuilder();
                htmlBody.AppendLine(@"<b>The following license has requested a contact from a channel sales representative: </b>");
                htmlBody.AppendLine(@"<br>Organization: " + _license.FullName + @"</br>");
                htmlBody.AppendLine(@"<br>Email: " + _license.Email + @"</br>");
                // Only the part after the first 30 characters is included; a code of 30 characters
                // or fewer makes Substring throw and this method return null.
                htmlBody.AppendLine(@"<br>License Code: " + _license.LicenseCode.Substring(30) + @"</br>");
                htmlBody.AppendLine(string.Format(@"<br>Channel count: {0}</br>", _license.ChannelCount));

                var now = DateTime.Now;

                var message = new BodyBuilder { HtmlBody = htmlBody.ToString() };

                // set email body and send it
                email.Body = message.ToMessageBody();
            }
            catch (Exception ex)
            {
                Logger.Error("Could not send sales contact email.");
                Logger.Error(ex);
                return null;
            }
            return email;
        }
        
        /// <summary>
        /// Fills From, To, Cc and Bcc from the saved settings, with fallbacks so From and To are
        /// never left empty.
        /// </summary>
        private void AddRecepients(MimeMessage email)
        {
            // Set 'from' address from custom SMTP address
            if (_settings.Config.CustomSmtpServer)
            {
                // A custom server sends from the configured address, trimmed of surrounding
                // spaces.
                email.From.Add(new MailboxAddress(string.Empty, _settings.Config.AddressFrom.Trim()));
            }
            // Without a custom server, the fallback sender is built from a fixed prefix and the
            // license name.
            if (!email.From.Any())
            {
                string from = string.Format("TaltaVo: {0}", _license.FullName.Trim().Replace("_(unknown)", ""));
                email.From.Add(new MailboxAddress("Mgmt Toolbox", from));
            }

            // Add receipients from To address (split by ";" and ",")
            var receipientList = _settings.Config.AddressTo.Replace(',', ';').Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            // Entries come from splitting on both separators with empty entries removed, then each
            // is trimmed.
            foreach (var receipient in receipientList)
            {
                email.To.Add(new MailboxAddress(string.Empty, receipient.Trim()));
            }

            // Make sure we've set receipient fallback
            if (!email.To.Any())
            {
                // Used only when the configured To list yields no addresses, so a notification
                // always has a recipient.
                email.To.Add(new MailboxAddress(_license.FullName, _license.Email));
            }

            // Add receipients from CC address (split by ";" and ",")
            var carbonCopyList = _settings.Config.AddressCc.Replace(',', ';').Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            // Cc addresses follow the same split-and-trim rule; no fallback is added when the list
            // is empty.
            foreach (var carbonCopy in carbonCopyList)
            {
                email.Cc.Add(new MailboxAddress(string.Empty, carbonCopy.Trim()));
            }

            // Add receipients from BCC address (split by ";" and ",")
            var blindCarbonCopyList = _settings.Config.AddressBcc.Replace(',', ';').Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            // Bcc addresses follow the same rule as Cc.
            foreach (var blindCarbonCopy in blindCarbonCopyList)
            {
                email.Bcc.Add(new MailboxAddress(string.Empty, blindCarbonCopy.Trim()));
            }
        }

        /// <summary>
        /// Forgets which cameras were already notified, so they can be notified again.
        /// </summary>
        public void Reset()
        {
            // Clears every stored id, so the duplicate check in SendNotification(DeviceModel)
            // starts empty again.
            _sentNotifications.Clear();
        }
    }
}
