// Stand-in for LogicNP.CryptoLicensing: the licence server's answer to a serial.
namespace LogicNP.CryptoLicensing
{
    /// <summary>Answer to a serial activation. The stand-in server always refuses.</summary>
    public enum SerialValidationResult
    {
        Success,
        Failed
    }
}
