/*
 * Declares license state and actions. State covers trial status and remaining days, licensee and
 * product details, dates and their strings, channel count, edition and feature flags. Actions get,
 * activate online or offline, load and deactivate CryptoLicensing licenses by LicenseType, create
 * a trial, and check the license.
 */
using ManagementToolbox.Enum;
using System;
using LogicNP.CryptoLicensing;

namespace ManagementToolbox.Providers.Security
{
    public interface ILicenseProvider : IBaseProvider
    {
        int TrialMaxUsageDays { get; }
        int DaysRemaining { get; }

        bool IsTrial { get; }

        bool IsTrialExpired { get; }
        string FullName { get; }
        string Email { get; }
        DateTime PurchaseDate { get; }
        string VersionNumber { get; }
        DateTime ReleaseDate { get; }
        string PurchaseDateString { get; }
        DateTime BusEndDate { get; }
        string SupportDateString { get; }
        string LicenseCode { get; }
        int ChannelCount { get; }
        string TrialMaxUsageDaysLabel { get; }
        bool HasMultiSiteManagement { get; }


        /// <summary>
        /// One overload takes only the license type, and the other also takes a license code.
        /// </summary>
        CryptoLicense GetCryptoLicense(LicenseType licenseType);
        CryptoLicense GetCryptoLicense(LicenseType licenseType, string licenseCode);

        /// <summary>
        /// Online and offline activation take the same arguments and both return a string.
        /// </summary>
        string ActivateLicense(string licenseCode, string fullName, string email, LicenseType licenseType);
        string ActivateLicenseOffline(string licenseCode, string fullName, string email, LicenseType licenseType);

        CryptoLicense LoadLicense(LicenseType licenseType);

        void DeactivateLicense();
        bool CreateTrialLicense();

        string CheckLicense();

        string ProductEditionName { get; }

        /// <summary>
        /// ProductEdition is the only property in this contract that has a setter.
        /// </summary>
        LicenseProvider.ProductEditionType ProductEdition { get; set; }

        bool IsOfflineActivation { get; }
        bool TabFeatureInPreviewPeriod { get; }
        DateTime TabFeaturePreviewExpireDate { get; }
        string LicenseExpiration { get; }
        string LicenseProductType { get; }
        string EncryptedLicenseType { get; }
        string EncryptedLicenseExpiration { get; }


    }
}
