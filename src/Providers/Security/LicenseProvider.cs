/*
 * Manages a CryptoLicensing license kept in the current user's registry. It builds licenses with a
 * storage path and validation key, and activates them online from a serial or offline against the
 * local machine code. It loads saved licenses and copies their user-data fields (name, email,
 * support dates, channel count, edition) into properties. The serial itself is stored separately
 * under a "Serial" or "SerialTrial" registry value. The `license` field is shared state: the
 * GetNewCryptoLicense21 overloads replace it, activation works on whatever it holds, and
 * LoadLicense replaces it again. So a license must be built before activating and loaded before
 * reading properties that use it.
 */
using System.Linq;
using System.Reflection;
using System.Security;
using log4net;
using LogicNP.CryptoLicensing;
using ManagementToolbox.Enum;

namespace ManagementToolbox.Providers.Security {
    public class LicenseProvider : ILicenseProvider, IBaseProvider {
        private readonly IEncryptionProvider _encryption;
        private const string SERIAL_TRIAL = "SerialTrial";
        private const string SERIAL = "Serial";
        /// <summary>
        /// Holds a fixed date's tick count as text; TabFeaturePreviewExpireDate and GetHasMultiSite
        /// parse it back into a local DateTime.
        /// </summary>
        private readonly SecureString _password_validation;
        /// <summary>
        /// Counts exceptions thrown by the Corporate demotion check in LoadLicense; once it is
        /// above zero, later loads skip that check.
        /// </summary>
        private int errorLogCount = 0;
        /// <summary>
        /// Validation key assigned to each CryptoLicense built by the GetNewCryptoLicense21
        /// overloads.
        /// </summary>
        private readonly SecureString _ds;
        /// <summary>
        /// Current license instance; replaced by every GetNewCryptoLicense21 call, so each build or
        /// load discards the previous object.
        /// </summary>
        private CryptoLicense license;
        /// <summary>
        /// Type from the last LoadLicenseFeatures call; CheckLicense reactivates with it and
        /// GetLicenseExpirationDate tests it against Trial.
        /// </summary>
        private LicenseType licenseType;
        private ProductEditionType productEdition;
        protected readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        private bool isTrial;
        private System.DateTime _busStartDate;
        private System.DateTime _busEndDate;
        private int _channelCount;
        private string _licenseCode;
        private string _productEditionName;
        private string _licenseFullName;
        private string _licenseEmail;

        public LicenseProvider(IEncryptionProvider encryption) {
            _encryption = encryption;
            // NetworkCredential is used only to turn plain strings into SecureString values; the
            // Password property later turns them back.
            _ds = new System.Net.NetworkCredential(string.Empty, "<validation-key>").SecurePassword;
            _password_validation = new System.Net.NetworkCredential(string.Empty, new System.DateTime(2020, 4, 1).Ticks.ToString()).SecurePassword;
        }

        /// <summary>
        /// Values are distinct powers of two; LicenseProductType relies on Enum.GetName, which
        /// returns null for a value that is not a single defined member.
        /// </summary>
        public enum ProductEditionType {
            Express = 1,
            Professional = 2,
            Enterprise = 4,
            Trial = 8,
            Corporate = 16
        }

        public ProductEditionType ProductEdition {
            get => productEdition; set => productEdition = value;
        }
        /// <summary>
        /// Codes longer than 40 characters count as offline codes, and then the result is true only
        /// when the license's machine code equals this machine's. LicenseCode must be non-null, as
        /// set by activation or LoadLicenseFeatures.
        /// </summary>
        public bool IsOfflineActivation {
            get {
                if (this.LicenseCode.Length > 40) {
                    return license.MachineCodeAsString == license.GetLocalMachineCodeAsString();
                }
                return false;
            }
        }
        public int TrialMaxUsageDays =>
                    GetMaxUsageDays();
        public int DaysRemaining =>
                    GetRemainingDays();
        public bool IsTrial {
            get => isTrial; private set => isTrial = value;
        }
        /// <summary>
        /// Only trials can expire here; for example, a trial with 0 or -3 remaining days is
        /// expired.
        /// </summary>
        public bool IsTrialExpired =>
                    IsTrial && DaysRemaining <= 0;
        public string FullName {
            get => _licenseFullName; private set => _licenseFullName = value;
        }
        public string Email {
            get => _licenseEmail; private set => _licenseEmail = value;
        }
        public System.DateTime PurchaseDate =>
                    license.DateGenerated;
        /// <summary>
        /// Two-digit year, month and day of ReleaseDate joined by dots.
        /// </summary>
        public string VersionNumber =>
                    ReleaseDate.ToString("yy.MM.dd");
        public System.DateTime ReleaseDate => new System.DateTime(2020, 11, 9);
        /// <summary>
        /// For a trial whose TrialMaxUsageDays is 30 this yields " 30-day" with a leading space;
        /// non-trials get an empty string.
        /// </summary>
        public string TrialMaxUsageDaysLabel {
            get {
                if (!IsTrial) {
                    return string.Empty;
                }
                return string.Format(" {0}-day", TrialMaxUsageDays);
            }
        }
        public bool HasMultiSiteManagement =>
                    GetHasMultiSite();
        /// <summary>
        /// Compares local current time with the fixed preview date decoded from
        /// _password_validation.
        /// </summary>
        public bool TabFeatureInPreviewPeriod =>
                    System.DateTime.Now < TabFeaturePreviewExpireDate;
        /// <summary>
        /// Reparses the stored tick string on every read, as DateTimeKind.Local.
        /// </summary>
        public System.DateTime TabFeaturePreviewExpireDate =>
                    new System.DateTime(long.Parse(new System.Net.NetworkCredential(string.Empty, _password_validation).Password), System.DateTimeKind.Local);
        public string LicenseExpiration =>
                    GetLicenseExpirationDate();
        public string LicenseProductType =>
                    System.Enum.GetName(typeof(ProductEditionType), ProductEdition);
        public string EncryptedLicenseType =>
                    _encryption.Encrypt(LicenseProductType);
        public string EncryptedLicenseExpiration =>
                    GetEncryptedLicenseExpiration();
        /// <summary>
        /// For a trial, the " 30-day" label gives the generated date followed by " ( 30-day
        /// Trial)".
        /// </summary>
        public string PurchaseDateString {
            get {
                if (!IsTrial) {
                    return license.DateGenerated.ToShortDateString();
                }
                return license.DateGenerated.ToShortDateString() + " (" + TrialMaxUsageDaysLabel.ToString() + " Trial)";
            }
        }
        public System.DateTime BusStartDate {
            get => _busStartDate; private set => _busStartDate = value;
        }
        public System.DateTime BusEndDate {
            get => _busEndDate; private set => _busEndDate = value;
        }
        /// <summary>
        /// Joins the support range with "~"; a date that failed to parse in LoadLicenseFeatures
        /// shows as DateTime.MinValue.
        /// </summary>
        public string SupportDateString =>
                    BusStartDate.ToShortDateString() + "~" + BusEndDate.ToShortDateString();
        public string LicenseCode {
            get => _licenseCode; private set => _licenseCode = value;
        }
        public string ProductEditionName {
            get => _productEditionName; private set => _productEditionName = value;
        }
        public int ChannelCount {
            get => _channelCount; private set => _channelCount = value;
        }

        /// <summary>
        /// Both overloads also replace the shared license field, which the activation methods then
        /// use.
        /// </summary>
        public CryptoLicense GetCryptoLicense(LicenseType licenseType) {
            return GetNewCryptoLicense21(licenseType);
        }
        public CryptoLicense GetCryptoLicense(LicenseType licenseType, string licenseCode) {
            return GetNewCryptoLicense21(licenseType, licenseCode);
        }

        /// <summary>
        /// Online activation with removeOnFailure left true, so the local license is removed when
        /// activation fails.
        /// </summary>
        public string ActivateLicense(string licenseCode, string fullName, string email, LicenseType licenseType) {
            return ActivateLicenseOnline(licenseCode, fullName, email, licenseType);
        }
        public string ActivateLicenseOffline(string licenseCode, string fullName, string email, LicenseType licenseType) {
            return ActivateLicenseOfflineInternal(licenseCode, fullName, email, licenseType);
        }
        /// <summary>
        /// Builds a fresh instance and loads it from the registry. When loading fails it returns
        /// null, but the field already holds the unloaded instance.
        /// </summary>
        public CryptoLicense LoadLicense(LicenseType licenseType) {
            CryptoLicense license = GetNewCryptoLicense21(licenseType);
            if (!license.Load()) {
                return null;
            }
            this.license = license;
            LoadLicenseFeatures(license, licenseType);
            // After one failed demotion check, later loads return without checking again.
            if (errorLogCount > 0) {
                return license;
            }
            try {
                // A Corporate license whose support ends more than 10 days before the preview
                // expiry date is downgraded. For example, an end 11 days earlier gives
                // Professional; an end 5 days earlier stays Corporate.
                if (ProductEdition == ProductEditionType.Corporate) {
                    if (BusEndDate < TabFeaturePreviewExpireDate.AddDays(-10)) {
                        ProductEditionName = "Professional";
                        ProductEdition = ProductEditionType.Professional;
                    }
                }
            } catch (System.Exception e) {
                errorLogCount++;
                Logger.Error(e);
            }
            return license;
        }
        /// <summary>
        /// Deactivates, deletes the deactivation record, removes the stored license, then clears
        /// the serial under the name chosen by IsTrial.
        /// </summary>
        public void DeactivateLicense() {
            license.Deactivate();
            license.DeleteDeactivationRecord();
            _ = license.Remove();
            SetRegistrySubKeyValue(IsTrial ? SERIAL_TRIAL : SERIAL, string.Empty);
        }
        public bool CreateTrialLicense() {
            return GetNewTrialLicense();
        }
        /// <summary>
        /// Reactivates with the stored code, name and email, passing removeOnFailure false so a
        /// failed recheck leaves the local license. It then reloads and maps the text result to a
        /// protocol constant; any exception maps to failure.
        /// </summary>
        public string CheckLicense() {
            try {
                if (!Utils.ConfigurationProvider.IsServiceOnline(Utils.ConfigurationProvider.LicenseServiceUrl)) {
                    return ProtocolConstants.ERROR_FAILED_TO_CONNECT_SERVER;
                }

                string activationResult = ActivateLicenseOnline(LicenseCode, FullName, Email, licenseType, false);
                LoadLicense(licenseType);
                return activationResult.Equals(_Util.CryptString.ActivationSucceeded, System.StringComparison.InvariantCultureIgnoreCase) ? ProtocolConstants.LICENSE_AUTH_SUCCESS : ProtocolConstants.LICENSE_AUTH_FAIL;
            } catch (System.Exception ex) {
                Logger.Error(ex);
                return ProtocolConstants.LICENSE_AUTH_FAIL;
            }
        }

        /// <summary>
        /// Intentionally empty.
        /// </summary>
        public void Reset() { }
        /// <summary>
        /// Trials report now plus the remaining days (12 remaining gives a moment 12 days ahead),
        /// or null when none remain. Other licenses give null when there is no expiry or it is
        /// DateTime.MaxValue. Results use current-culture formatting.
        /// </summary>
        private string GetLicenseExpirationDate() {
            if (licenseType == LicenseType.Trial) {
                int num = GetRemainingDays();
                if (num <= 0) {
                    return null;
                }
                return System.DateTime.Now.AddDays(num).ToString();
            }
            if (!license.HasDateExpires || !(license.DateExpires != System.DateTime.MaxValue)) {
                return null;
            }
            return license.DateExpires.ToString();
        }
        /// <summary>
        /// Null passes through unencrypted, so callers can tell "no expiry" apart.
        /// </summary>
        private string GetEncryptedLicenseExpiration() {
            string licenseExpirationDate = GetLicenseExpirationDate();
            if (licenseExpirationDate == null) {
                return null;
            }
            return _encryption.Encrypt(licenseExpirationDate);
        }

        /// <summary>
        /// The registry path gets a service or regular suffix from the license type; only this
        /// overload sets the license service URL.
        /// </summary>
        private CryptoLicense GetNewCryptoLicense21(LicenseType licenseType) {
            license = new CryptoLicense {
                StorageMode = LicenseStorageMode.ToRegistry
            };
            license.RegistryStoragePath = licenseType == LicenseType.Service ? license.RegistryStoragePath + _Util.CryptString.ServiceRegistryStorageSuffix : license.RegistryStoragePath + _Util.CryptString.RegistryStorageSuffix;
            license.LicenseServiceURL = Utils.ConfigurationProvider.LicenseServiceUrl;
            license.ValidationKey = new System.Net.NetworkCredential(string.Empty, _ds).Password;

            return license;
        }
        /// <summary>
        /// Sets the license code for offline checks instead of the service URL.
        /// </summary>
        private CryptoLicense GetNewCryptoLicense21(LicenseType licenseType, string licenseCode) {
            license = new CryptoLicense {
                StorageMode = LicenseStorageMode.ToRegistry
            };
            license.RegistryStoragePath = licenseType == LicenseType.Service ? license.RegistryStoragePath + _Util.CryptString.ServiceRegistryStorageSuffix : license.RegistryStoragePath + _Util.CryptString.RegistryStorageSuffix;
            license.LicenseCode = licenseCode;
            license.ValidationKey = new System.Net.NetworkCredential(string.Empty, _ds).Password;

            return license;
        }
        /// <summary>
        /// Validates the serial, then requires Licensed status and a case-insensitive match of name
        /// and email, treating null inputs as empty. On success it stores the serial under
        /// SerialTrial or Serial, saves, and reloads. The reload replaces the license field.
        /// </summary>
        private string ActivateLicenseOnline(string licenseCode, string fullName, string email, LicenseType licenseType, bool removeOnFailure = true) {
            if (license.GetLicenseFromSerial(licenseCode, _Util.CryptString.SerialValidationData) != SerialValidationResult.Success) {
                _ = license.Remove();
                return _Util.CryptString.ActivationFailed;
            }
            string userFullName = license.GetUserDataFieldValue(_Util.CryptString.UserDataNameField, _Util.CryptString.UserDataDefaultValue)?.ToLower();
            string userEmail = license.GetUserDataFieldValue(_Util.CryptString.UserDataEmailField, _Util.CryptString.UserDataDefaultValue)?.ToLower();
            fullName = fullName ?? string.Empty;
            email = email ?? string.Empty;
            // A leftover deactivation record is deleted before status is checked further.
            if (license.Status == LicenseStatus.DeactivationRecordExists) {
                _ = license.DeleteDeactivationRecord();
            }
            // Service-account setup gets its own result so callers can tell it apart from a plain
            // failure.
            if (license.Status == LicenseStatus.ServiceAccountSetupRequired) {
                if (removeOnFailure) {
                    _ = license.Remove();
                }
                return _Util.CryptString.ServiceAccountSetupRequired;
            }
            if (license.Status != LicenseStatus.Licensed || !userFullName.Equals(fullName.ToLower()) || !userEmail.Equals(email.ToLower())) {
                if (removeOnFailure) {
                    _ = license.Remove();
                }
                return _Util.CryptString.ActivationFailed;
            }
            LicenseCode = licenseCode;
            // Feature4 marks trials; the same test sets IsTrial in LoadLicenseFeatures, so the
            // serial is saved where that later lookup reads it.
            bool isTrial = license.IsFeaturePresent(LicenseFeatures.Feature4, false);
            SetRegistrySubKeyValue(isTrial ? SERIAL_TRIAL : SERIAL, licenseCode);
            _ = license.Save();
            LoadLicense(licenseType);
            return _Util.CryptString.ActivationSucceeded;
        }
        /// <summary>
        /// Requires the license built with the code to carry this machine's code, then checks name
        /// and email as online activation does. The serial is always stored under Serial, never
        /// SerialTrial.
        /// </summary>
        private string ActivateLicenseOfflineInternal(string licenseCode, string fullName, string email, LicenseType licenseType) {

            if (license.MachineCodeAsString == license.GetLocalMachineCodeAsString()) {
                string userFullName = license.GetUserDataFieldValue(_Util.CryptString.UserDataNameField, _Util.CryptString.UserDataDefaultValue)?.ToLower();
                string userEmail = license.GetUserDataFieldValue(_Util.CryptString.UserDataEmailField, _Util.CryptString.UserDataDefaultValue)?.ToLower();
                fullName = fullName ?? string.Empty;
                email = email ?? string.Empty;
                if (!userFullName.Equals(fullName.ToLower()) || !userEmail.Equals(email.ToLower())) {
                    _ = license.Remove();
                    return _Util.CryptString.ActivationFailed;
                }
                SetRegistrySubKeyValue(SERIAL, licenseCode);
                _ = license.Save();
                LoadLicense(licenseType);
                return _Util.CryptString.ActivationSucceeded;
            }
            _ = license.Remove();
            return ProtocolConstants.LICENSE_AUTH_OFFLINE_FAIL;
        }
        /// <summary>
        /// Returns false when a trial already loads, so an existing trial is never recreated.
        /// Otherwise it builds a trial from a profile whose user data holds name, email, now, now
        /// plus 30 days, and 125.
        /// </summary>
        private bool GetNewTrialLicense() {
            bool flag = false;
            CryptoLicense cryptoLicense = LoadLicense(LicenseType.Trial);
            if (cryptoLicense == null) {
                cryptoLicense = GetCryptoLicense(LicenseType.Trial);
                if (!cryptoLicense.GetLicenseFromProfile(_Util.CryptString.TrialProfileName, string.Format(_Util.CryptString.TrialUserDataFormat, FullName, Email, System.DateTime.Now, System.DateTime.Now.AddDays(30), 125))) {
                    return false;
                }
                // Set before saving so the saved and loaded license is this new one.
                license = cryptoLicense;
                if (cryptoLicense.Status == LicenseStatus.Licensed) {
                    _ = license.Save();
                    LoadLicense(LicenseType.Trial);
                    // LoadLicense replaced the field, so cryptoLicense still points at the
                    // instance built above and is saved again.
                    _ = cryptoLicense.Save();
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        /// True during the preview period or for any trial; afterwards only Corporate editions have
        /// it.
        /// </summary>
        private bool GetHasMultiSite() {
            System.DateTime tabFeaturePreviewExpireDate = new System.DateTime(long.Parse(new System.Net.NetworkCredential(string.Empty, _password_validation).Password), System.DateTimeKind.Local);
            if (!(System.DateTime.Now < tabFeaturePreviewExpireDate)) {
                if (!IsTrial) {
                    return ProductEdition == ProductEditionType.Corporate;
                }
            }
            return true;
        }
        /// <summary>
        /// The outer try means a failure stops the rest of the read. For example, a channel-count
        /// field that int.Parse rejects leaves IsTrial, LicenseCode and the edition as they were.
        /// </summary>
        private void LoadLicenseFeatures(CryptoLicense license, LicenseType licenseType) {
            try {
                this.licenseType = licenseType;
                FullName = license.GetUserDataFieldValue(_Util.CryptString.UserDataNameField, _Util.CryptString.UserDataDefaultValue);
                Email = license.GetUserDataFieldValue(_Util.CryptString.UserDataEmailField, _Util.CryptString.UserDataDefaultValue);
                string stringBusStartDay = license.GetUserDataFieldValue(_Util.CryptString.UserDataBusStartDayField, _Util.CryptString.UserDataDefaultValue);
                string stringBusEndDay = license.GetUserDataFieldValue(_Util.CryptString.UserDataBusEndDayField, _Util.CryptString.UserDataDefaultValue);
                try {
                    // TryParseExact never throws for bad text; a failed parse leaves
                    // DateTime.MinValue in the out value.
                    _ = System.DateTime.TryParseExact(stringBusStartDay, _Util.CryptString.BusDateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out System.DateTime startForWarranty);
                    _ = System.DateTime.TryParseExact(stringBusEndDay, _Util.CryptString.BusDateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out System.DateTime endForWarranty);
                    BusStartDate = startForWarranty;
                    BusEndDate = endForWarranty;
                } catch (System.Exception e) {
                    Logger.Error(e);
                }
                ChannelCount = int.Parse(license.GetUserDataFieldValue(_Util.CryptString.UserDataChannelCountField, _Util.CryptString.UserDataDefaultValue));
                IsTrial = license.IsFeaturePresent(LicenseFeatures.Feature4, false);
                // Reading the code may also move a value stored under Serial to SerialTrial; see
                // GetRegistrySubKeyValue.
                LicenseCode = GetRegistrySubKeyValue(IsTrial ? SERIAL_TRIAL : SERIAL);

                // Features are tested in a fixed priority order, so a license carrying both
                // Feature2 and Feature5 is treated as Professional.
                if (license.IsFeaturePresent(LicenseFeatures.Feature1, false)) {
                    ProductEditionName = _Util.CryptString.ExpressEditionName;
                } else if (license.IsFeaturePresent(LicenseFeatures.Feature2, false)) {
                    ProductEditionName = "Professional";
                    ProductEdition = ProductEditionType.Professional;
                } else if (license.IsFeaturePresent(LicenseFeatures.Feature3, false)) {
                    ProductEditionName = _Util.CryptString.EnterpriseEditionName;
                    ProductEdition = ProductEditionType.Enterprise;
                } else if (IsTrial) {
                    ProductEditionName = _Util.CryptString.TrialEditionName;
                    ProductEdition = ProductEditionType.Trial;
                } else if (license.IsFeaturePresent(LicenseFeatures.Feature5, false)) {
                    ProductEditionName = _Util.CryptString.CorporateEditionName;
                    ProductEdition = ProductEditionType.Corporate;
                }
            } catch (System.Exception e) {
                Logger.Error(e);
            }
        }
        /// <summary>
        /// Opens the subkey for writing, or creates it when missing, then writes and closes.
        /// </summary>
        private void SetRegistrySubKeyValue(string key, string value) {
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_Util.CryptString.RegistrySubKeyPath, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (registryKey != null) {
                registryKey.SetValue(key, value);
                registryKey.Close();
                return;
            }
            registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_Util.CryptString.RegistrySubKeyPath);
            registryKey.SetValue(key, value);
            registryKey.Close();
        }
        /// <summary>
        /// Returns an empty string when the subkey is missing. If the requested value is empty, it
        /// copies the Serial value under that key and clears Serial. For example, an empty
        /// SerialTrial with Serial "ABC" returns "ABC" and leaves SerialTrial "ABC" and Serial
        /// empty.
        /// </summary>
        private string GetRegistrySubKeyValue(string key) {
            string value = string.Empty;
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_Util.CryptString.RegistrySubKeyPath);
            if (registryKey != null) {
                string[] valueNames = registryKey.GetValueNames();
                if (valueNames.Contains(key)) {
                    value = registryKey.GetValue(key).ToString();
                }

                if (string.IsNullOrEmpty(value)) {
                    value = registryKey.GetValue(SERIAL)?.ToString() ?? string.Empty;
                    SetRegistrySubKeyValue(key, value);
                    SetRegistrySubKeyValue(SERIAL, string.Empty);
                }
            }

            return value;
        }
        /// <summary>
        /// Null counts as invalid; otherwise only Licensed status passes.
        /// </summary>
        private bool IsValidLicense(CryptoLicense license) {
            if (license != null) {
                return license.Status == LicenseStatus.Licensed;
            }
            return false;
        }
        /// <summary>
        /// Unless MaxUsageDays equals 32767, it is returned as is. Otherwise the result is 30
        /// without an expiry, or the days from generation to expiry rounded by Convert.ToInt32;
        /// 45.6 days gives 46.
        /// </summary>
        private int GetMaxUsageDays() {
            if (license.MaxUsageDays != 32767) {
                return license.MaxUsageDays;
            }
            if (!license.HasDateExpires) {
                return 30;
            }
            return System.Convert.ToInt32((license.DateExpires - license.DateGenerated).TotalDays);
        }
        /// <summary>
        /// Unless RemainingUsageDays equals 32767, it is returned as is. With an expiry still
        /// ahead, the days left are rounded; 9.4 gives 9. Otherwise the result is the days elapsed
        /// since the license was generated.
        /// </summary>
        private int GetRemainingDays() {
            if (license.RemainingUsageDays != 32767) {
                return license.RemainingUsageDays;
            }
            if (license.HasDateExpires) {
                if (license.DateExpires >= System.DateTime.Now) {
                    return System.Convert.ToInt32((license.DateExpires - System.DateTime.Now).TotalDays);
                }
            }

            return System.Convert.ToInt32((System.DateTime.Now - license.DateGenerated).TotalDays);
        }
    }
}
