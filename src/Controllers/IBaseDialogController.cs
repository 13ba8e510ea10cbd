/*
 * Minimal dialog controller contract with only a Reset method.
 */
namespace ManagementToolbox.Controllers
{
	public interface IBaseDialogController
	{
		void Reset();
	}
}
