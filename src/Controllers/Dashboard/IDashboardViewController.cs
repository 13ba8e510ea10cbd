/*
 * Dashboard controller contract that adds the service client and settings to the base controller
 * members.
 */
namespace ManagementToolbox.Controllers.Dashboard
{
	using ManagementToolbox.Managers.Settings;
	using ManagementToolbox.Providers.Client;

	public interface IDashboardViewController : IBaseController
	{
		IServiceClientProvider Service { get; }

		IPrivoRio Settings { get; }
	}
}
