// Stand-in for LogicNP.CryptoLicensing: the state of a licence after a load or an activation.
namespace LogicNP.CryptoLicensing
{
    /// <summary>State of a licence. The stand-in never reaches <see cref="Licensed"/>.</summary>
    public enum LicenseStatus
    {
        NotLicensed,
        Licensed,
        DeactivationRecordExists,
        ServiceAccountSetupRequired
    }
}
