/*
 * Contract for the login dialog controller. It extends IBaseManager rather than
 * IBaseDialogController, so it declares Reset. It bundles login, encryption, license, email and
 * data members, the login form settings, and a nested settings dialog controller.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Managers;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using System.Security;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface ILoginDialogController : IBaseManager
    {
        ILoginManager Login { get; }
        IEncryptionProvider Encryption { get; }
        ILicenseProvider License { get; }
        ILoginFormSettings Settings { get; }
        ISettingsDialogController SettingsController { get; }
        IMilestoneDataProvider Data { get; }
        IEmailProvider Email { get; }
    }
}
