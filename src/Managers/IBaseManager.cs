/*
 * Base contract declaring a single Reset call; each manager interface here extends it, as does
 * ILoginDialogController.
 */
namespace ManagementToolbox.Managers
{
    public interface IBaseManager
    {
        void Reset();
    }
}
