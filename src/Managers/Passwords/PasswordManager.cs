/*
 * Changes and reads passwords on video hardware, and builds random passwords from configurable
 * character rules. A bulk change or read queues one thread-pool work item per model, indexed into
 * the shared model list, then blocks on a reset event that the last finishing item sets. Each
 * change can first be checked against the device over HTTP with the current credentials when sync
 * is requested. Progress, counters, the result model and the updated list live in instance fields
 * shared by all work items, so a run must finish before another starts on the same instance.
 */
using log4net;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Integration;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Passwords
{
    public class PasswordManager : IPasswordManager, IUpdateManager, IBaseManager
    {
        private readonly IMilestoneDataProvider _dataProvider;
        protected readonly ILog Logger = LogManager.GetLogger("Logging");
        /// <summary>
        /// Holds the last value drawn by the seed loop in password generation, so that consecutive
        /// calls never start from the same draw; -1 means nothing has been drawn yet.
        /// </summary>
        private int _defaultRandonNumber = -1;
        private readonly IPrivoRio _settingsProvider;
        private ManualResetEvent _doneEvent;
        private readonly IDigestAuthHeaderProvider _digestProvider;
        /// <summary>
        /// Number of work items queued for the current bulk run; with a divisor of 1 it equals the
        /// model count.
        /// </summary>
        private int _threadCount;
        /// <summary>
        /// Countdown of work items still running; each item decrements it once in its finally
        /// block, and reaching zero signals completion.
        /// </summary>
        private int _threadStartCount;
        private List<PasswordUpdateModel> _updateModels;
        private BackgroundWorker _worker;
        private string _workerString;
        private int _workTotal;
        private bool _doSync;
        /// <summary>
        /// Counters updated with Interlocked from many work items during a change run and copied
        /// into the result model at the end.
        /// </summary>
        public int _totalComplete;
        public int _totalFailed;
        private ResultModel resultModel;
        private List<PasswordUpdateModel> _updatedHardwarePasswords;

        public PasswordManager(IMilestoneDataProvider data, IPrivoRio settings, IDigestAuthHeaderProvider digest)
        {
            _dataProvider = data;
            _settingsProvider = settings;
            _digestProvider = digest;
        }
        public List<PasswordUpdateModel> UpdatedHardwarePasswords
        {
            get => _updatedHardwarePasswords;
            private set => _updatedHardwarePasswords = value;
        }

        /// <summary>
        /// Returns the result model of the run with its totals filled in. Exceptions are logged and
        /// not rethrown, so the totals still reflect the items that completed.
        /// </summary>
        public ResultModel ChangeHardwarePassword(Guid siteId, List<PasswordUpdateModel> request, bool sync, BackgroundWorker workerThread)
        {
            try
            {
                Logger.Info("Begin ChangeHardwarePassword");
                _changeHardwarePassword(siteId, request, sync, workerThread);
                Logger.Info("End ChangeHardwarePassword");
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
            if (resultModel != null)
            {
                resultModel.TotalComplete = _totalComplete;
                resultModel.TotalFailed = _totalFailed;
            }
            return resultModel;
        }
        /// <summary>
        /// Fills PasswordPlainText on each model in place; models that already have plaintext are
        /// left untouched.
        /// </summary>
        public void GetPlaintextPassword(List<PasswordUpdateModel> passwordUpdateModels, BackgroundWorker workerThread)
        {
            try
            {
                _getPlaintextPasswords(passwordUpdateModels, workerThread);
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
        }
        public string GetHardwarePassword(Hardware hardware)
        {
            return _getHardwarePassword(hardware);
        }
        public string GenerateRandomPassword(PasswordOptions options)
        {
            return _generateRandomPassword(options);
        }
        /// <summary>
        /// Swaps the placeholder default password for the model's MAC address; any other value is
        /// returned unchanged.
        /// </summary>
        public string GetHardwareDefaultPassword(HardwareAddModel model)
        {
            if (model.Password.Equals(PasswordManagerText.DefaultHardwarePassword))
            {
                model.Password = model.MacAddress;
            }
            return model.Password;
        }
        public void Reset()
        {
        }
        #region Private Methods
        /// <summary>
        /// Resets the counters and result list, then runs one work item per model and waits for all
        /// of them. With an empty list the result model is created with zero records and the method
        /// returns before queuing anything, so no one waits on the event.
        /// </summary>
        private void _changeHardwarePassword(Guid siteId, List<PasswordUpdateModel> passwordUpdateModels, bool sync, BackgroundWorker workerThread)
        {
            _totalComplete = 0;
            _totalFailed = 0;
            _worker = workerThread;
            _workerString = PasswordManagerText.ChangingHardwarePasswords;
            _workTotal = passwordUpdateModels.Count;
            _threadCount = CommonHelper.DivRoundUp(_workTotal, 1);
            // The site name comes from the data provider by site id, so the id must exist there.
            resultModel = new ResultModel(siteId, _dataProvider.Sites[siteId].Name, _settingsProvider);
            resultModel.GroupingColumnName = MainWindowText.RecordingServerHostname;
            resultModel.TotalRecords = _workTotal;
            UpdatedHardwarePasswords = new List<PasswordUpdateModel>();

            if (_threadCount == 0)
            { return; }

            _doSync = sync;
            _updateModels = passwordUpdateModels;
            // A new event each run; the work item that brings the countdown to zero sets it, which
            // releases the WaitOne below.
            _doneEvent = new ManualResetEvent(false);
            // The countdown has to be set before any item is queued, or an early finisher could
            // reach zero and signal too soon.
            _threadStartCount = _threadCount;

            for (var i = 0; i < _threadCount; i++)
            {
                ThreadPool.QueueUserWorkItem(ThreadProcChangePassword, i);
            }

            _doneEvent.WaitOne();
        }
        private void _getPlaintextPasswords(List<PasswordUpdateModel> passwordUpdateModels, BackgroundWorker workerThread)
        {
            _worker = workerThread;
            _workerString = PasswordManagerText.GettingHardwarePasswords;
            _workTotal = passwordUpdateModels.Count;
            _threadCount = CommonHelper.DivRoundUp(_workTotal, 1);

            if (_threadCount == 0)
            { return; }

            _updateModels = passwordUpdateModels;
            _doneEvent = new ManualResetEvent(false);
            _threadStartCount = _threadCount;

            for (var i = 0; i < _threadCount; i++)
            {
                var result = ThreadPool.QueueUserWorkItem(ThreadProcGetPassword, i);
            }

            var done = _doneEvent.WaitOne();
        }
        /// <summary>
        /// Work item for a plaintext read; stateInfo is the index into the shared model list.
        /// </summary>
        private void ThreadProcGetPassword(object stateInfo)
        {
            try
            {
                var passwordUpdateModel = _updateModels.ElementAt((int)stateInfo);

                if (string.IsNullOrEmpty(passwordUpdateModel.PasswordPlainText))
                {
                    var password = _getHardwarePassword(passwordUpdateModel.CameraHardwareModel.Hardware);
                    passwordUpdateModel.PasswordPlainText = password;
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
            finally
            {
                // The decrement returns the number still running, e.g. 10 items with 7 left
                // reports 3/10. The last item sets the event instead of reporting.
                var result = Interlocked.Decrement(ref _threadStartCount);
                if (result == 0)
                {
                    _doneEvent.Set();
                }
                else
                {
                    var currentTotal = _workTotal - result;
                    _worker.ReportProgress(0, _workerString + PasswordManagerText.Processing + currentTotal.ToString() + "/" + _workTotal.ToString());
                }
            }
        }
        /// <summary>
        /// Starts an asynchronous read task on the hardware and polls it every 10 ms until it ends
        /// in Success or Error. An Error state returns an empty string, while an exception returns
        /// a fixed error text, so callers cannot tell an empty password from a failed read.
        /// </summary>
        private string _getHardwarePassword(Hardware hardware)
        {
            var password = string.Empty;

            try
            {
                var task = hardware.ReadPasswordHardware();

                while (task.State != StateEnum.Error && task.State != StateEnum.Success)
                {
                    Thread.Sleep(10);
                    task.UpdateState();
                }
                if (task.State == StateEnum.Success)
                {
                    password = task.GetProperty("Password");
                }
                else if (task.State == StateEnum.Error)
                {
                    Logger.InfoFormat("Unable to read password for hardware {0}", hardware.Name);
                }
            }
            catch (Exception ex)
            {
                password = "Error reading password";
                Logger.Fatal(ex);
            }

            return password;
        }
        /// <summary>
        /// Builds a password by inserting one character from each required class, then filling from
        /// the whitelist until the length and unique-character targets are both met.
        /// </summary>
        private string _generateRandomPassword(PasswordOptions opts)
        {

            Random random = new CryptoRandom();
            // Creates generators until the first draw differs from the one stored by the previous
            // call. The last generator is kept for all picks below.
            int t;
            do
            {
                random = new CryptoRandom();
                t = random.Next();
            }
            while (t == _defaultRandonNumber);

            _defaultRandonNumber = t;

            List<char> chars = new List<char>();

            // Insert positions come from Next(0, Count), which returns 0 on an empty list and
            // otherwise a position before the last character, so the list grows by scattering
            // rather than appending.
            if (opts.RequireUppercase)
                chars.Insert(random.Next(0, chars.Count),
                    opts.AlphabetUpperCase[random.Next(0, opts.AlphabetUpperCase.Length)]);

            if (opts.RequireLowercase)
                chars.Insert(random.Next(0, chars.Count),
                    opts.AlphabetLowerCase[random.Next(0, opts.AlphabetLowerCase.Length)]);

            if (opts.RequireDigit)
                chars.Insert(random.Next(0, chars.Count), opts.Digits[random.Next(0, opts.Digits.Length)]);

            if (opts.RequireNonAlphanumeric)
                chars.Insert(random.Next(0, chars.Count),
                    opts.SpecialCharacters[random.Next(0, opts.SpecialCharacters.Length)]);

            // The whitelist is an array of strings: one string is picked, then one character from
            // it.
            var whitelist = opts.WhitelistCharacters();

            // The loop runs while either target is unmet. With length 8 and all four required
            // classes, it starts at 4 and adds 4 more; repeated picks can make it run longer if
            // too few characters are distinct.
            for (int i = chars.Count; i < opts.RequiredLength || chars.Distinct().Count() < opts.RequiredUniqueChars; i++)
            {
                string rcs = whitelist[random.Next(0, whitelist.Length)];
                chars.Insert(random.Next(0, chars.Count),
                    rcs[random.Next(0, rcs.Length)]);
            }

            return new string(chars.ToArray());
        }
        /// <summary>
        /// Work item for a password change. Models with no new password are skipped without being
        /// counted as completed or failed.
        /// </summary>
        private void ThreadProcChangePassword(object stateInfo)
        {
            try
            {
                var passwordUpdateModel = _updateModels.ElementAt((int)stateInfo);

                if (!string.IsNullOrEmpty(passwordUpdateModel.PasswordUpdated))
                {
                    var currentPasswordIsSynchronized = true;

                    // With sync on and supported, the change only goes ahead if the device check
                    // returns true, and the model is recorded as updated right away. When the
                    // check fails it has already counted the failure if an exception was thrown.
                    if (_doSync)
                    {
                        if (passwordUpdateModel.SyncSupported)
                        {
                            currentPasswordIsSynchronized = _checkHardwarePassword(passwordUpdateModel);
                            if (currentPasswordIsSynchronized)
                                lock (UpdatedHardwarePasswords)
                                    UpdatedHardwarePasswords.Add(passwordUpdateModel);
                        }
                    }

                    if (currentPasswordIsSynchronized)
                    {
                        var task = passwordUpdateModel.CameraHardwareModel.Hardware
                            .ChangePasswordHardware(passwordUpdateModel.PasswordUpdated);

                        // Polls the change task every 100 ms until it reaches Success or Error.
                        while (task.State != StateEnum.Success && task.State != StateEnum.Error)
                        {
                            Thread.Sleep(100);
                            task.UpdateState();
                        }
                        if (task.State == StateEnum.Success)
                        {
                            Interlocked.Increment(ref _totalComplete);
                            // Contains prevents a second entry for models already added by the
                            // sync check.
                            lock (UpdatedHardwarePasswords)
                                if (!UpdatedHardwarePasswords.Contains(passwordUpdateModel))
                                    UpdatedHardwarePasswords.Add(passwordUpdateModel);
                        }
                        else if (task.State == StateEnum.Error)
                        {
                            // The result list is shared by all work items, so adds are serialized
                            // on the result model.
                            lock (resultModel)
                            {
                                resultModel.Results.Add(new ResultEntryModel()
                                {
                                    Name = passwordUpdateModel.HardwareName,
                                    Address = passwordUpdateModel.IpAddress,
                                    GroupingName = passwordUpdateModel.RecordingServer,
                                    ErrorText = string.Format(PasswordManagerText.ErrorUpdatingHardwarePassword, task.ErrorText)
                                });
                            }

                            Interlocked.Increment(ref _totalFailed);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in the item counts as one failure. A failure already
                // counted inside the check is not counted again, because the check catches its own
                // exceptions.
                var result1 = Interlocked.Increment(ref _totalFailed);
                Logger.Fatal(ex);
            }
            finally
            {
                var result = Interlocked.Decrement(ref _threadStartCount);

                if (result == 0)
                {
                    _doneEvent.Set();
                }
                else
                {
                    var currentTotal = _workTotal - result;
                    _worker.ReportProgress(0, _workerString + PasswordManagerText.Processing + currentTotal.ToString() + "/" + _workTotal.ToString());
                }
            }
        }
        /// <summary>
        /// Sends a vendor-specific password request straight to the device using the current
        /// credentials and returns true only when it is accepted. Any exception is recorded in the
        /// results, counted as a failure and returns false.
        /// </summary>
        private bool _checkHardwarePassword(PasswordUpdateModel model)
        {
            var result = false;

            try
            {
                var hardware = model.CameraHardwareModel.Hardware;
                string address = hardware.Address;
                var driverSettings = hardware.HardwareDriverSettingsFolder.HardwareDriverSettings.FirstOrDefault();
                // Only the first driver settings item and its first child are read for the SSL
                // flags.
                var childProperties = driverSettings?.HardwareDriverSettingsChildItems.FirstOrDefault()?.Properties;
                if (childProperties != null)
                {
                    var useSsl = childProperties.GetValue("SSL");
                    if (useSsl != null)
                    {
                        // "Yes" and "true" match in any case, but "Enabled" only as written.
                        var sslEnabled = useSsl.Equals("Yes", StringComparison.InvariantCultureIgnoreCase) ||
                                         useSsl.Equals("true", StringComparison.InvariantCultureIgnoreCase) ||
                                         useSsl.Equals("Enabled");
                        // If SSLPort does not parse, port stays 0 and the https address is built
                        // with port 0.
                        var isSslParsed = int.TryParse(childProperties.GetValue("SSLPort"), out var port);
                        if (sslEnabled)
                        {
                            var hostAddress = CommonHelper.GetIpAddressFromUri(address);
                            address = "https://" + hostAddress + ":" + port + "/";
                        }
                    }
                }

                // Uses the known plaintext, falling back to the stored password; a masked value
                // containing ● or no plaintext forces a fresh read from the hardware.
                var plainText = model.PasswordPlainText ?? model.Password;

                if (string.IsNullOrEmpty(model.PasswordPlainText) || model.Password.Contains('●'))
                {
                    plainText = GetHardwarePassword(hardware);
                }

                // Vendor matching uses the lowercased model name, falling back to the product id,
                // and the lowercased brand, both empty when null. Branches are tested in order, so
                // the first match wins.
                var modelName = model.ModelName ?? model.ProductId;
                modelName = modelName?.ToLower() ?? string.Empty;
                var brand = model.CameraBrand?.ToLower() ?? string.Empty;
                // The new password is URL-encoded for query strings; the Axis branch instead
                // Base64-encodes "user:newpassword" unescaped.
                var newPassword = WebUtility.UrlEncode(model.PasswordUpdated);
                string url;

                if (modelName.StartsWith("p50") || brand.Contains("axis"))
                {
                    url = $"{address}axis-cgi/user/changepassword.cgi" +
                          $"?pwd={PasswordManager.Base64Encode($"{hardware.UserName}:{model.PasswordUpdated}")}";
                }
                else if (modelName.Contains("dwc-") || modelName.Contains("ds-") || brand.Contains("hikvision"))
                {
                    url = $"{address}ISAPI/Security/users/" +
                          $"{model.Username}" +
                          $"/password" +
                          $"?dwPasswordStrength=4" +
                          $"&oldPassword={newPassword}";
                }
                else if (modelName.StartsWith("fceta") || brand.Contains("flokt"))
                {
                    url = $"{address}api/change-password";
                }
                else if (modelName.ToLower().Contains("uv-") || brand.Contains("uni"))
                {
                    url =
                        $"{address}cgi-bin/param.cgi?action=update&Security.User.User[{hardware.UserName}].Password={newPassword}";
                }
                else
                {
                    url = $"{address}Admin_Password.cgi" +
                          $"?authuser={hardware.UserName}" +
                          $"&oldpwd={WebUtility.UrlEncode(plainText)}" +
                          $"&pwd1={newPassword}" +
                          $"&pwd2={newPassword}";
                }
                
                // This check runs separately from the URL choice, so a matching model or brand
                // uses a digest-authenticated JSON POST built from the IP address instead of the
                // URL above.
                if (modelName.ToLower().StartsWith("p57") || brand.Equals("fosway", StringComparison.InvariantCultureIgnoreCase))
                {
                    var digestHeaderModel = _digestProvider.GetDigestHeaderModel(
                        model.IpAddress, 
                        model.Username, 
                        plainText,
                        "Security/users?format=json", 
                        "POST");

                    
                    var json = JsonConvert.SerializeObject(
                        new HaloPasswordModel()
                        {
                            username = model.Username,
                            password = model.PasswordUpdated,
                            role = "Admin"
                        }, CommonHelper.GetJsonSerializeSettings());

                    var haloResponse = _digestProvider.ExecuteRequest(digestHeaderModel, json);

                    // The response body is deserialized as a JSON string and compared to "ok"
                    // case-insensitively; a null result would throw and be handled as an error.
                    result = JsonConvert.DeserializeObject<string>(haloResponse, CommonHelper.GetJsonSerializeSettings())
                        .ToLower()
                        .Equals("ok");
                }
                else
                {
                    // A plain request with network credentials and a 5 second timeout. Any
                    // response without an exception counts as success, while an error status
                    // throws from GetResponse and lands in the catch.
                    var myCredentials = new NetworkCredential(hardware.UserName, plainText);
                    var request = WebRequest.Create(url);
                    request.Timeout = 5000;
                    request.Credentials = myCredentials;

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        response.Close();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;

                lock (resultModel)
                {
                    resultModel.Results.Add(new ResultEntryModel()
                    {
                        Name = model.HardwareName,
                        Address = model.IpAddress,
                        GroupingName = model.RecordingServer,
                        ErrorText = $"Error checking camera password: {ex.Message}"
                    });
                }

                Interlocked.Increment(ref _totalFailed);
                Logger.Fatal(ex);
                Logger.ErrorFormat("Error checking current password for hardware {0}", model.HardwareName);
            }

            return result;
        }
        private static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Random subclass whose samples come from the cryptographic generator instead of a seeded
        /// sequence, so every instance draws independently.
        /// </summary>
        private sealed class CryptoRandom : Random
        {
            /// <summary>
            /// One generator is shared by all instances through a static field.
            /// </summary>
            private static readonly RandomNumberGenerator Generator = RandomNumberGenerator.Create();

            protected override double Sample()
            {
                var bytes = new byte[8];
                Generator.GetBytes(bytes);
                // Keeps the top 53 bits of a random 64-bit value and divides by 2^53, giving a
                // double in [0, 1) with every step exactly representable.
                return (BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53);
            }

            public override int Next()
            {
                // Sample is below 1, so the result lies in [0, int.MaxValue).
                return (int)(Sample() * int.MaxValue);
            }

            public override int Next(int maxValue)
            {
                return Next(0, maxValue);
            }

            public override int Next(int minValue, int maxValue)
            {
                // An empty or inverted range returns minValue instead of throwing, which the
                // password builder relies on for empty lists.
                if (minValue >= maxValue)
                    return minValue;
                // The width is computed as a long so ranges that span the int limits do not
                // overflow; for example, -5 to 5 gives a width of 10 and results from -5 to 4.
                return minValue + (int)(Sample() * ((long)maxValue - minValue));
            }

            public override double NextDouble()
            {
                return Sample();
            }

            public override void NextBytes(byte[] buffer)
            {
                Generator.GetBytes(buffer);
            }
        }
        #endregion
    }

    /// <summary>
    /// JSON body of the digest-authenticated password change, serialized with the shared serializer
    /// settings.
    /// </summary>
    public class HaloPasswordModel
    {
        public string username { get; set; }
        public string password { get; set; }
        public string role { get; set; }
    }
}
