/*
 * Declares getting a ManagementServiceClient for a site from a binding name and a service URL.
 */
using ManagementToolbox.TaltaVoService;
using System;

namespace ManagementToolbox.Providers.Client
{
    public interface IServiceClientProvider : IBaseProvider
    {
        ManagementServiceClient Instance(Guid siteId, string bindingName, string serviceUrl);
    }
}
