/*
 * Top-level contract that exposes the application's shared providers and one controller per
 * feature area. Callers reach data, the service client, settings, email, the license and the
 * feature controllers through this single object.
 */
namespace ManagementToolbox.Controllers.Application
{
	using ManagementToolbox.Controllers.DeviceGroups;
	using ManagementToolbox.Controllers.Dialogs;
	using ManagementToolbox.Controllers.Global;
	using ManagementToolbox.Controllers.Dashboard;
	using ManagementToolbox.Controllers.Hardwares;
	using ManagementToolbox.Controllers.Health;
	using ManagementToolbox.Controllers.PasswordManagement;
	using ManagementToolbox.Controllers.Report;
	using ManagementToolbox.Controllers.Scheduling.Reports;
	using ManagementToolbox.Controllers.Site;
	using ManagementToolbox.Managers.Settings;
	using ManagementToolbox.Providers.Client;
	using ManagementToolbox.Providers.Data;
	using ManagementToolbox.Providers.Security;
	using System;

	public interface IApplicationController
	{
		IMilestoneDataProvider Data { get; }

		ILoginDialogController LoginController { get; }

		IHardwareController HardwareController { get; }

		IDeviceGroupController DeviceGroupController { get; }

		IDashboardViewController DashboardViewController { get; }

		ICameraReportController CameraReportController { get; }

		IPasswordController PasswordController { get; }

		IServiceClientProvider Service { get; }

		IGlobalViewController GlobalView { get; }

		IEmailProvider Email { get; }

		ILicenseProvider License { get; }

		IPrivoRio Settings { get; }

		ISettingsDialogController SettingsController { get; }

		/// <summary>
		/// Unlike the other members, these three controllers are settable, so they can be assigned
		/// after construction.
		/// </summary>
		IScheduledReportsController ScheduledReportsController { get; set; }

		ISiteManagerController SiteManagerController { get; set; }

		IHealthController HealthController { get; set; }

		/// <summary>
		/// This Reset takes a site id, unlike the parameterless Reset on the base controllers.
		/// </summary>
		void Reset(Guid siteId);
	}
}
