/*
 * Contract for the settings dialog controller. It exposes license, email and encryption providers
 * with IPrivoRio settings. ILoginDialogController and IGlobalViewController both expose this type.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Controllers.Global
{
    public interface ISettingsDialogController : IBaseController
    {
        ILicenseProvider License { get; }
        IEmailProvider Email { get; }
        IPrivoRio Settings { get; }
        IEncryptionProvider Encryption { get; }
    }
}
