/*
 * Declares login sessions kept per site Guid, with a current LoginModel and a call that records a
 * site login from a credential cache and user name.
 */
using ManagementToolbox.Managers;
using ManagementToolbox.Models.Login;
using System;
using System.Collections.Generic;
using VideoOS.Platform;

namespace ManagementToolbox.Managers.Login
{
    public interface ILoginManager : IBaseManager
    {
        Dictionary<Guid, UserLoginModel> Sessions { get; }
        UserLoginModel GetLoginSession(Guid siteId);
        UserLoginModel LoginModel { get; set; }

        string SetLoginResult(Item site, System.Net.CredentialCache credentialCache, string userName);
    }
}
