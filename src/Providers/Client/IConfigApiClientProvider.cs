/*
 * Declares getting a ConfigApiClient for the site identified by an FQID.
 */
using ManagementToolbox.Helpers;
using VideoOS.Platform;

namespace ManagementToolbox.Providers.Client
{
    public interface IConfigApiClientProvider : IBaseProvider
    {
        ConfigApiClient GetApiClient(FQID masterSite);
    }
}
