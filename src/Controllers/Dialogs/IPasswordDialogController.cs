/*
 * Contract for the password dialog controller, which adds only the password manager to
 * IBaseDialogController.
 */
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface IPasswordDialogController : IBaseDialogController
    {
        IPasswordManager Passwords { get; }
    }
}
