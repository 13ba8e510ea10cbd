/*
 * Gives the program fixed licence answers so that no real licence has to be found or activated.
 * The encryption provider passed in is used only to derive the encrypted licence type. Every
 * trial, purchase, support and activation member answers null, 0, false or DateTime.MinValue, and
 * Deactivate and Reset do nothing.
 */
using System;
using LogicNP.CryptoLicensing;
using ManagementToolbox.Enum;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Tests.Support
{
    /// <summary>
    /// Test double of the licence: a Corporate licence with multi-site management and the given
    /// channels. The program's own licence provider stays as it is (it never finds a licence here).
    /// </summary>
    public class TestLicense : ILicenseProvider
    {
        private readonly IEncryptionProvider _encryption;

        /// <summary>
        /// SiteFixture builds this with the container's own IEncryptionProvider and a count of 100,
        /// so the channel count stays fixed for the whole fixture.
        /// </summary>
        public TestLicense(IEncryptionProvider encryption, int channelCount)
        {
            _encryption = encryption;
            ChannelCount = channelCount;
        }

        public int ChannelCount { get; }
        public bool HasMultiSiteManagement => true;
        public string LicenseProductType => "Corporate";
        public string LicenseExpiration => null;
        /// <summary>
        /// Encrypted again on each read with the injected provider, so it always matches
        /// LicenseProductType under the same cipher the program itself uses.
        /// </summary>
        public string EncryptedLicenseType => _encryption.Encrypt(LicenseProductType);
        public string EncryptedLicenseExpiration => null;
        /// <summary>
        /// Settable so a test can change the edition, but LicenseProductType and
        /// EncryptedLicenseType stay "Corporate" whatever it is set to.
        /// </summary>
        public LicenseProvider.ProductEditionType ProductEdition { get; set; } = LicenseProvider.ProductEditionType.Corporate;

        public int TrialMaxUsageDays => 0;
        public int DaysRemaining => 0;
        public bool IsTrial => false;
        public bool IsTrialExpired => false;
        public string FullName => null;
        public string Email => null;
        public DateTime PurchaseDate => DateTime.MinValue;
        public string VersionNumber => null;
        public DateTime ReleaseDate => DateTime.MinValue;
        public string PurchaseDateString => null;
        public DateTime BusEndDate => DateTime.MinValue;
        public string SupportDateString => null;
        public string LicenseCode => null;
        public string TrialMaxUsageDaysLabel => null;
        public string ProductEditionName => null;
        public bool IsOfflineActivation => false;
        public bool TabFeatureInPreviewPeriod => false;
        public DateTime TabFeaturePreviewExpireDate => DateTime.MinValue;
        public CryptoLicense GetCryptoLicense(LicenseType licenseType) => null;
        public CryptoLicense GetCryptoLicense(LicenseType licenseType, string licenseCode) => null;
        public string ActivateLicense(string licenseCode, string fullName, string email, LicenseType licenseType) => null;
        public string ActivateLicenseOffline(string licenseCode, string fullName, string email, LicenseType licenseType) => null;
        public CryptoLicense LoadLicense(LicenseType licenseType) => null;
        public void DeactivateLicense() { }
        public bool CreateTrialLicense() => false;
        public string CheckLicense() => null;
        public void Reset() { }
    }
}
