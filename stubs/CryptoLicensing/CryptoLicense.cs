// Stand-in for LogicNP.CryptoLicensing's CryptoLicense: no key exists here, so it never finds a stored
// licence, never validates one, and the licence server always refuses; nothing is saved.
using System;
using System.Security.Cryptography;
using System.Text;

namespace LogicNP.CryptoLicensing
{
    /// <summary>A licence that can never become valid on this machine.</summary>
    public class CryptoLicense
    {
        #region Properties

        /// <summary>Where the licence would be kept.</summary>
        public LicenseStorageMode StorageMode { get; set; }

        /// <summary>Registry key under which the licence would be kept.</summary>
        public string RegistryStoragePath { get; set; } = @"Software\CryptoLicensing\";

        /// <summary>Address of the licence server.</summary>
        public string LicenseServiceURL { get; set; }

        /// <summary>Key used to check a licence code's signature.</summary>
        public string ValidationKey { get; set; }

        /// <summary>The licence code in use.</summary>
        public string LicenseCode { get; set; }

        /// <summary>State after the last load or activation; never <see cref="LicenseStatus.Licensed"/>.</summary>
        public LicenseStatus Status { get; private set; } = LicenseStatus.NotLicensed;

        /// <summary>Machine code a validated licence is bound to: none, since no licence validates.</summary>
        public string MachineCodeAsString => null;

        /// <summary>Date the licence was made (now, as nothing was made).</summary>
        public DateTime DateGenerated { get; } = DateTime.Now;

        /// <summary>Expiry of the licence: an invalid licence has expired.</summary>
        public DateTime DateExpires => DateTime.MinValue;

        /// <summary>Whether the licence carries an expiry date.</summary>
        public bool HasDateExpires => true;

        /// <summary>Usage-day limit; 32767 means none set.</summary>
        public int MaxUsageDays => 32767;

        /// <summary>Usage days left; 32767 means none set.</summary>
        public int RemainingUsageDays => 32767;

        #endregion

        #region Storage

        /// <summary>Loads the stored licence. None is ever stored, so this is always false.</summary>
        public bool Load()
        {
            Status = LicenseStatus.NotLicensed;
            return false;
        }

        /// <summary>Stores the licence. Only a validated licence would be stored, so nothing is.</summary>
        public bool Save() => Status == LicenseStatus.Licensed;

        /// <summary>Removes the stored licence (there is none).</summary>
        public bool Remove()
        {
            Status = LicenseStatus.NotLicensed;
            return true;
        }

        /// <summary>Deactivates the licence (there is none to deactivate).</summary>
        public void Deactivate() => Status = LicenseStatus.NotLicensed;

        /// <summary>Deletes a deactivation record (none is kept).</summary>
        public bool DeleteDeactivationRecord() => true;

        #endregion

        #region Activation

        /// <summary>Asks the licence server for a licence for the serial: it always refuses.</summary>
        public SerialValidationResult GetLicenseFromSerial(string serial, string validationData)
        {
            Status = LicenseStatus.NotLicensed;
            return SerialValidationResult.Failed;
        }

        /// <summary>Makes a licence from a stored profile: no profile exists.</summary>
        public bool GetLicenseFromProfile(string profileName, string userData)
        {
            Status = LicenseStatus.NotLicensed;
            return false;
        }

        /// <summary>A user-data field of the licence; with no licence, the default value.</summary>
        public string GetUserDataFieldValue(string field, string defaultValue) => defaultValue;

        /// <summary>Whether the licence carries the feature: an invalid licence carries none.</summary>
        public bool IsFeaturePresent(LicenseFeatures feature, bool checkValidity) => false;

        /// <summary>A stable code of this machine (a hash of its name), shown for offline activation.</summary>
        public string GetLocalMachineCodeAsString()
        {
            using (var sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()));
                return Convert.ToBase64String(hash);
            }
        }

        #endregion
    }
}
