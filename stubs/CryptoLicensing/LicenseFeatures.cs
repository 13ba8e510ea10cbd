// Stand-in for LogicNP.CryptoLicensing: the feature flags a licence may carry.
using System;

namespace LogicNP.CryptoLicensing
{
    /// <summary>Feature flags of a licence.</summary>
    [Flags]
    public enum LicenseFeatures
    {
        None = 0,
        Feature1 = 1,
        Feature2 = 2,
        Feature3 = 4,
        Feature4 = 8,
        Feature5 = 16
    }
}
