/*
 * Contract for the password-management controller, which reaches its password dialog controller
 * through one property.
 */
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Managers.Hardwares;

namespace ManagementToolbox.Controllers.PasswordManagement
{
    public interface IPasswordController : IBaseController
    {
        IPasswordDialogController PasswordDialog { get; }
    }
}
