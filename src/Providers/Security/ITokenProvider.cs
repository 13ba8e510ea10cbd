/*
 * Declares token reads for each site, an Initialize that takes a site id, LoginSettings and an
 * auto-renew flag, and a session expiry flag.
 */
using System;
using VideoOS.Platform.Login;

namespace ManagementToolbox.Providers.Security
{
    public interface ITokenProvider : IBaseProvider
    {
        string GetToken(Guid siteId);
        bool SessionExpired { get; }
        void Initialize(Guid siteId, LoginSettings loginSettings, bool autoRenewToken);
    }
}
