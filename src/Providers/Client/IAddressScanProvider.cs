/*
 * Declares a scan of one IP address string that returns a HardwareScanModel.
 */
using ManagementToolbox.Models.Integration;

namespace ManagementToolbox.Providers.Client
{
    public interface IAddressScanProvider : IBaseProvider
    {
        HardwareScanModel ScanAddress(string ipAddress);
    }
}
