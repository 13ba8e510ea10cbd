// Stand-in for LogicNP.CryptoLicensing: where a licence would be kept.
namespace LogicNP.CryptoLicensing
{
    /// <summary>Where a licence is stored.</summary>
    public enum LicenseStorageMode
    {
        None,
        ToRegistry
    }
}
