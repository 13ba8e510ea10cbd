/*
 * Displays live status changes for sites, servers and cameras as notification rows grouped by
 * local day, and exports the collected history as an Excel workbook. Initialize attaches handlers
 * to static status events, and each handler maps its event to an item kind and an Online or
 * Offline status. Live-status events go to AddAlertEvent and managed-site events go to
 * AddManagedSiteAlertEvent. Both build a NotificationItemModel, drop it when DuplicateStatus finds
 * the item's latest state unchanged, store it per site in _siteEvents and pass it, or a batch
 * summary, to DeliverEvent. DeliverEvent updates the counter and places the row, and LaunchReport
 * turns a snapshot of _siteEvents into a workbook on a background worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using TaltaVo.API.Client;
using ClosedXML.Excel;
using log4net;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Controls.Menu;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using static ManagementToolbox.Events.LiveStatusMessenger;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Properties;

namespace ManagementToolbox.Controls.Global.Notifications
{
	public class NotificationCenter : UserControl
	{
		/// <summary>
		/// Accepted notifications per site id. DuplicateStatus and the report read from it, and
		/// group summary rows are never added to it.
		/// </summary>
		private Dictionary<Guid, List<NotificationItemModel>> _siteEvents;
		/// <summary>
		/// Running number stamped on each drawn row as ControlIndex. Group summaries take a number
		/// too, so it counts drawn rows, not accepted events.
		/// </summary>
		private int _controlIndex = 0;
		/// <summary>
		/// Count of accepted notifications shown in counterLabel. In a batch it rises once for
		/// every accepted item, even though only one summary row is drawn.
		/// </summary>
		private int _eventCounter = 0;
		private System.Timers.Timer _monitorFailureTimer = null;
		private bool _cancelReport = false;
		private DateTime _lastTryTime = DateTime.UtcNow;

		private INotificationsController _controller;

		protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public NotificationCenter()
		{
			InitializeComponent();

			_siteEvents = new Dictionary<Guid, List<NotificationItemModel>>();
			_controlIndex = 0;
			_eventCounter = 0;
			_lastTryTime = DateTime.UtcNow;

			// Must follow InitializeComponent, because it reaches into notificationsPanel, which
			// that method creates.
			SupportTransparent();
		}

		/// <summary>
		/// Call this before any status event fires, because AddNotificationFromSite and
		/// LaunchReport read _controller. The handlers go onto static events, so calling this again
		/// attaches a second set.
		/// </summary>
		public void Initialize(INotificationsController controller)
		{
			_controller = controller ?? throw new ArgumentNullException(nameof(controller));

			SiteOnlineEvent.LiveStatusChange += SiteStateOnline;
			SiteOfflineEvent.LiveStatusChange += SiteStateOffline;

			ServerStartedEvent.LiveStatusChange += ServerStateStarted;
			ServerStoppedEvent.LiveStatusChange += ServerStateStopped;

			CameraRespondingEvent.LiveStatusChange += CameraStateResponding;
			CameraNotRespondingEvent.LiveStatusChange += CameraStateNotResponding;

			ManagedSiteOnline.LiveStatusChange += ManagedSiteSiteOnline;
			ManagedSiteOffline.LiveStatusChange += ManagedSiteSiteOffline;

			ManagedSiteServerOnline.LiveStatusChange += ManagedSiteServerStateOnline;
			ManagedSiteServerOffline.LiveStatusChange += ManagedSiteServerStateOffline;

			ManagedSiteCameraOnline.LiveStatusChange += ManagedSiteCameraStateOnline;
			ManagedSiteCameraOffline.LiveStatusChange += ManagedSiteCameraStateOffline;
		}

		private void SupportTransparent()
		{
			// DoubleBuffered is protected on Control, so it can only be set through reflection
			// with NonPublic binding.
			typeof(Telerik.WinControls.UI.RadPanel).InvokeMember("DoubleBuffered",
				System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
				null,
				notificationsPanel,
				new Object[] { true });
		}

		/// <summary>
		/// The six live-status handlers differ only in the item kind and status they pass. Their
		/// events carry a site id and a list of item ids that are looked up in the controller's
		/// site data.
		/// </summary>
		private void SiteStateOnline(object sender, LiveStatusChangeEventArgs e)
		{
			AddAlertEvent(e, NotificationItemModel.EventItemType.Site, NotificationItemModel.EventStatus.Online);
		}

		private void SiteStateOffline(object sender, LiveStatusChangeEventArgs e)
		{
			AddAlertEvent(e, NotificationItemModel.EventItemType.Site, NotificationItemModel.EventStatus.Offline);
		}

		private void ServerStateStarted(object sender, LiveStatusChangeEventArgs e)
		{
			AddAlertEvent(e, NotificationItemModel.EventItemType.Server, NotificationItemModel.EventStatus.Online);
		}

		private void ServerStateStopped(object sender, LiveStatusChangeEventArgs e)
		{
			AddAlertEvent(e, NotificationItemModel.EventItemType.Server, NotificationItemModel.EventStatus.Offline);
		}

		private void CameraStateResponding(object sender, LiveStatusChangeEventArgs e)
		{
			AddAlertEvent(e, NotificationItemModel.EventItemType.Camera, NotificationItemModel.EventStatus.Online);
		}

		private void CameraStateNotResponding(object sender, LiveStatusChangeEventArgs e)
		{
			AddAlertEvent(e, NotificationItemModel.EventItemType.Camera, NotificationItemModel.EventStatus.Offline);
		}

		/// <summary>
		/// Managed-site events carry the managed site id and payload objects describing the changed
		/// items, so no lookup in controller data is needed.
		/// </summary>
		private void ManagedSiteSiteOffline(object sender, ManagedSiteChangeEventArgs e)
		{
			AddManagedSiteAlertEvent(e, NotificationItemModel.EventItemType.Site, NotificationItemModel.EventStatus.Offline);
		}

		private void ManagedSiteSiteOnline(object sender, ManagedSiteChangeEventArgs e)
		{
			AddManagedSiteAlertEvent(e, NotificationItemModel.EventItemType.Site, NotificationItemModel.EventStatus.Online);
		}

		private void ManagedSiteServerStateOnline(object sender, ManagedSiteChangeEventArgs e)
		{
			AddManagedSiteAlertEvent(e, NotificationItemModel.EventItemType.Server, NotificationItemModel.EventStatus.Online);
		}

		private void ManagedSiteServerStateOffline(object sender, ManagedSiteChangeEventArgs e)
		{
			AddManagedSiteAlertEvent(e, NotificationItemModel.EventItemType.Server, NotificationItemModel.EventStatus.Offline);
		}

		private void ManagedSiteCameraStateOnline(object sender, ManagedSiteChangeEventArgs e)
		{
			AddManagedSiteAlertEvent(e, NotificationItemModel.EventItemType.Camera, NotificationItemModel.EventStatus.Online);
		}

		private void ManagedSiteCameraStateOffline(object sender, ManagedSiteChangeEventArgs e)
		{
			AddManagedSiteAlertEvent(e, NotificationItemModel.EventItemType.Camera, NotificationItemModel.EventStatus.Offline);
		}
		
		/// <summary>
		/// Builds one notification per item id from controller data. A site event is a single item.
		/// For other kinds, a one-id batch is drawn directly and a larger batch is summarised as
		/// described below.
		/// </summary>
		private void AddAlertEvent(LiveStatusChangeEventArgs e, NotificationItemModel.EventItemType eventType, NotificationItemModel.EventStatus eventState)
		{
			var eventIds = e.ItemIds;
			var siteGuid = e.SiteId;

			if (eventType == NotificationItemModel.EventItemType.Site)
			{
				// Site events ignore ItemIds. AddNotificationFromSite replaces the empty id with
				// the site id, so site history is keyed by the site itself.
				var cameraNotification = AddNotificationFromSite(siteGuid, Guid.Empty, eventType, eventState);
				if (cameraNotification == null || DuplicateStatus(cameraNotification))
				{
					return;
				}

				AddNotificationToNotificationQueue(cameraNotification);
				Interlocked.Increment(ref _eventCounter);
				DeliverEvent(cameraNotification);
				return;
			}

			// An empty id list yields nothing, and the counter is left unchanged.
			if (! eventIds.Any())
			{
				return;
			}

			int eventCount = eventIds.Count;
			int siteEventCounter = 0;
			NotificationItemModel accepted = null;

			lock (eventIds)
			{
				foreach (var eventId in eventIds)
				{
					var notification = AddNotificationFromSite(siteGuid, eventId, eventType, eventState);
					if (notification != null)
					{
						// Within one batch a repeated id is checked against its copy queued
						// moments earlier. The whole batch shares one status, so the second copy
						// is always dropped.
						if (DuplicateStatus(notification))
						{
							continue;
						}

						AddNotificationToNotificationQueue(notification);

						int total = Interlocked.Increment(ref _eventCounter);

						// A batch of exactly one id delivers that alert directly and skips the
						// summary. In larger batches the single alerts are queued and counted, and
						// only the group alert is drawn when two or more were accepted.
						if (eventCount == 1)
						{
							DeliverEvent(notification);
							return;
						}

						siteEventCounter++;
						accepted = notification;
					}
				}
			}

			// A live-status batch needs at least two newly accepted items to get a summary row.
			// With three ids where one repeats a known state, the two others are drawn as one
			// group alert saying 2 items changed. A single newly accepted item is drawn alone.
			if (siteEventCounter == 1)
			{
				DeliverEvent(accepted);
			}
			if (siteEventCounter <= 1 || eventCount == 1)
			{
				return;
			}

			// The summary is drawn but not queued, so it never takes part in DuplicateStatus or
			// the exported report.
			var groupAlert = AddVirtualGroupNotification(siteGuid, eventType, eventState);
			// The name is formatted from the accepted count, the item kind from GetCellText and
			// the summary's own StatusString.
			groupAlert.Name = string.Format(Resources.MsgNumberOfEventsOccurred, siteEventCounter, GetCellText(eventType), groupAlert.StatusString);
			DeliverEvent(groupAlert);
		}

		/// <summary>
		/// Site and server changes each arrive as a single payload and are drawn directly. Camera
		/// changes arrive as a list and follow the batch rules below.
		/// </summary>
		private void AddManagedSiteAlertEvent(ManagedSiteChangeEventArgs e, NotificationItemModel.EventItemType eventType, NotificationItemModel.EventStatus eventState)
		{
			if (eventType == NotificationItemModel.EventItemType.Site)
			{
				var notification = CreateNotification(e.ManagedSiteId, e.DataSource, NotificationItemModel.EventItemType.Site, eventState);
				if (notification == null || DuplicateStatus(notification))
				{
					return;
				}

				AddNotificationToNotificationQueue(notification);
				int total = Interlocked.Increment(ref _eventCounter);
				DeliverEvent(notification);

				return;
			}

			if (eventType == NotificationItemModel.EventItemType.Server)
			{
				var notification = CreateNotification(e.ManagedSiteId, e.ServerState, NotificationItemModel.EventItemType.Server, eventState);
				if (notification == null || DuplicateStatus(notification))
				{
					return;
				}

				AddNotificationToNotificationQueue(notification);
				int total = Interlocked.Increment(ref _eventCounter);

				DeliverEvent(notification);

				return;
			}

			// A null or empty camera list produces nothing.
			if (e.CameraStates == null || !e.CameraStates.Any())
			{
				return;
			}

			var cameraStates = e.CameraStates;

			int eventCount = e.CameraStates.Count;

			int siteEventCounter = 0;

			lock (cameraStates)
			{
				foreach (var cameraState in cameraStates)
				{
					var notification = CreateNotification(e.ManagedSiteId, cameraState, NotificationItemModel.EventItemType.Camera, eventState);

					if (notification != null)
					{
						if (DuplicateStatus(notification))
						{
							continue;
						}

						AddNotificationToNotificationQueue(notification);

						Interlocked.Increment(ref _eventCounter);
						if (eventCount == 1)
						{
							DeliverEvent(notification);
							return;
						}

						siteEventCounter++;
					}
				}
			}

			// Unlike the live-status path, a single accepted camera out of several still produces
			// a summary with count 1, and that camera's own row is not drawn.
			if (siteEventCounter == 0 || eventCount == 1)
			{
				return;
			}

			var groupAlert = AddVirtualGroupNotification(e.ManagedSiteId, eventType, eventState);
			// This message takes only the count and status; the item kind is implied.
			groupAlert.Name = string.Format(Resources.MsgNumberOfCamerasOccurred, siteEventCounter, groupAlert.StatusString);
			DeliverEvent(groupAlert);
		}

		/// <summary>
		/// Only Site and Server are matched; Camera and any other value fall through to the camera
		/// text.
		/// </summary>
		private string GetCellText(NotificationItemModel.EventItemType eventType)
		{
			switch (eventType)
			{
				case NotificationItemModel.EventItemType.Site:
					return Resources.MsgSite;
				case NotificationItemModel.EventItemType.Server:
					return Resources.MsgServer;
			}

			return Resources.MsgCamera;
		}

		/// <summary>
		/// A null notification is ignored. Otherwise the counter label is refreshed, the
		/// empty-state label is hidden, and the row is added to the container for its local day,
		/// which is created on first use.
		/// </summary>
		private void DeliverEvent(NotificationItemModel notification)
		{
			if (notification == null)
			{
				return;
			}

			// Blocks the calling thread for half a second before every delivery, so a one-by-one
			// sequence of N items takes at least N × 500 ms.
			Task.Delay(500).Wait();

			// Control.Invoke runs the delegate on the thread that owns the control and waits for
			// it to finish, so the label reflects the counter as it stands at this point.
			_ = counterLabel.Invoke((MethodInvoker)delegate { counterLabel.Visible = _eventCounter > 0; counterLabel.Text = _eventCounter.ToString(); exportMenuItem.Enabled = true; });
			_ = emptyLabel.Invoke((MethodInvoker)delegate { emptyLabel.Visible = false; });

			// The key uses local time. For example, an event at 23:30 UTC on a machine two hours
			// ahead of UTC lands in the next local day's container.
			string dayKey = notification.CreatedDateUtc.ToLocalTime().ToString("yyyy-MM-dd");

			var dayPanel = notificationsPanel.Controls.ContainsKey(dayKey) ? (NotificationDayContainer)notificationsPanel.Controls[dayKey] : null;

			if (dayPanel == null)
			{
				// Invoke is synchronous, so dayPanel is assigned by the time AddNotificationEntry
				// runs below.
				_ = notificationsPanel.Invoke((MethodInvoker)delegate
				{
					dayPanel = new NotificationDayContainer();

					typeof(NotificationDayContainer).InvokeMember("DoubleBuffered",
						System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
						null,
						dayPanel,
						new Object[] { true });

					dayPanel.Name = dayKey;

					notificationsPanel.Controls.Add(dayPanel);
					// With Dock Top, the control added last is docked first, so a newer day
					// container sits above earlier ones.
					dayPanel.Dock = DockStyle.Top;

					dayPanel.Initialize(notification.CreatedDateUtc);
				});
			}

			_controlIndex++;
			notification.ControlIndex = _controlIndex;
			dayPanel.AddNotificationEntry(notification);
		}

		/// <summary>
		/// A null payload gives null, which callers treat as nothing to report. Index takes
		/// _eventCounter before the caller increments it, so the first accepted item gets 0.
		/// </summary>
		private NotificationItemModel CreateNotification(Guid guid, MilestoneDataSourceResource resource, NotificationItemModel.EventItemType eventType, NotificationItemModel.EventStatus eventState)
		{
			if (resource == null)
			{
				return null;
			}

			// The Id comes from the resource's SiteId, so DuplicateStatus compares managed-site
			// events by that value.
			var notification = new NotificationItemModel
			{
				SiteId = guid,
				Id = resource.SiteId,
				SiteName = resource.Name,
				Name = resource.Name,
				Address = string.Format(Resources.MsgIpAddress, resource.ServerAddress),
				ItemType = eventType,
				Status = eventState,
				Resolution = (eventState == NotificationItemModel.EventStatus.Online) ? NotificationItemModel.ResolutionStatus.Resolved : NotificationItemModel.ResolutionStatus.Pending,
				CreatedDateUtc = DateTime.UtcNow,
				Index = _eventCounter
			};

			return notification;
		}

		/// <summary>
		/// A missing server IP becomes an empty string rather than null.
		/// </summary>
		private NotificationItemModel CreateNotification(Guid guid, RecordingServerState recorderState, NotificationItemModel.EventItemType eventType, NotificationItemModel.EventStatus eventState)
		{
			if (recorderState == null)
			{
				return null;
			}

			var notification = new NotificationItemModel
			{
				SiteId = guid,
				SiteName = recorderState.SiteName,
				Id = recorderState.RecorderId,
				Name = recorderState.ServerName,
				Address = recorderState.ServerIpAddress ?? "",
				ItemType = eventType,
				Status = eventState,
				Resolution = (eventState == NotificationItemModel.EventStatus.Online) ? NotificationItemModel.ResolutionStatus.Resolved : NotificationItemModel.ResolutionStatus.Pending,
				CreatedDateUtc = DateTime.UtcNow,
				Index = _eventCounter
			};

			return notification;
		}

		/// <summary>
		/// This is the only overload that fills ServerName.
		/// </summary>
		private NotificationItemModel CreateNotification(Guid guid, CameraState cameraState, NotificationItemModel.EventItemType eventType, NotificationItemModel.EventStatus eventState)
		{
			if (cameraState == null)
			{
				return null;
			}

			var notification = new NotificationItemModel
			{
				SiteId = guid,
				SiteName = cameraState.SiteName,
				Id = cameraState.CameraId,
				ServerName = cameraState.ServerName,
				Name = cameraState.CameraName,
				Address = CommonHelper.ResolveAddress(cameraState.HardwareIpAddress).ToString(),
				ItemType = eventType,
				Status = eventState,
				Resolution = (eventState == NotificationItemModel.EventStatus.Online) ? NotificationItemModel.ResolutionStatus.Resolved : NotificationItemModel.ResolutionStatus.Pending,
				CreatedDateUtc = DateTime.UtcNow,
				Index = _eventCounter
			};

			return notification;
		}

		/// <summary>
		/// Returns null when the site is not in controller data, or when a non-empty server or
		/// device id cannot be found in that site.
		/// </summary>
		private NotificationItemModel AddNotificationFromSite(Guid siteId, Guid id, NotificationItemModel.EventItemType eventType, NotificationItemModel.EventStatus eventState)
		{
			if (! _controller.Data.Sites.ContainsKey(siteId))
			{
				return null;
			}

			SiteModel site = _controller.Data.Sites[siteId];

			var notification = new NotificationItemModel
			{
				SiteId = siteId,
				SiteName = site.Name,
				Id = id
			};

			switch (eventType)
			{
				case NotificationItemModel.EventItemType.Site:
					notification.Name = site.Name;
					notification.Address = site.LoginModel.ServerAddress ?? "";
					notification.Id = siteId;
					break;

				case NotificationItemModel.EventItemType.Server:
					// An empty id skips the lookup, leaving Name and Address unset and Id empty.
					if (id != Guid.Empty)
					{
						// Guid.ToString gives lowercase hex, and the comparison ignores case, so
						// stored ids in upper case still match.
						var server = site.Servers.FirstOrDefault(s => s.Id.Equals(id.ToString(), StringComparison.InvariantCultureIgnoreCase));
						if (server == null)
						{
							return null;
						}

						notification.Name = server.Name;
						notification.Address = server.IpAddress ?? "";
						notification.Id = id;
					}
					break;

				case NotificationItemModel.EventItemType.Camera:
					if (id != Guid.Empty)
					{
						var device = site.Devices.FirstOrDefault(d => d.DeviceId.Equals(id.ToString(), StringComparison.InvariantCultureIgnoreCase));
						if (device == null)
						{
							return null;
						}

						// Guid.Parse throws FormatException when the device's ServerId is not a
						// GUID string.
						notification.ServerId = Guid.Parse(device.ServerId);
						notification.ServerName = device.ServerName;
						notification.Name = device.Name;
						notification.Id = id;
						notification.Address = device.Uri;
					}
					break;
			}

			notification.ItemType = eventType;
			notification.Status = eventState;
			notification.Resolution = (eventState == NotificationItemModel.EventStatus.Online) ? NotificationItemModel.ResolutionStatus.Resolved : NotificationItemModel.ResolutionStatus.Pending;
			notification.CreatedDateUtc = DateTime.UtcNow;
			notification.Index = _eventCounter;

			return notification;
		}

		/// <summary>
		/// A summary row with no Id or Name; the caller sets Name. Index here already includes the
		/// batch's accepted items.
		/// </summary>
		private NotificationItemModel AddVirtualGroupNotification(Guid siteId, NotificationItemModel.EventItemType eventType, NotificationItemModel.EventStatus eventState)
		{
			var notification = new NotificationItemModel { SiteId = siteId, ItemType = eventType, Status = eventState };

			notification.Resolution = (eventState == NotificationItemModel.EventStatus.Online) ? NotificationItemModel.ResolutionStatus.Resolved : NotificationItemModel.ResolutionStatus.Pending;

			notification.CreatedDateUtc = DateTime.UtcNow;
			notification.Index = _eventCounter;

			return notification;
		}

		/// <summary>
		/// The lock covers insertion only; the first entry for a site creates its list.
		/// </summary>
		private void AddNotificationToNotificationQueue(NotificationItemModel notification)
		{
			lock (_siteEvents)
			{
				var newSite = false;

				if (!_siteEvents.ContainsKey(notification.SiteId))
				{
					// Resolution is derived again from Status for the first notification of a site
					// only. Later entries keep the value their creator gave them.
					notification.Resolution = (notification.Status == NotificationItemModel.EventStatus.Online) ? NotificationItemModel.ResolutionStatus.Resolved : NotificationItemModel.ResolutionStatus.Pending;
					_siteEvents.Add(notification.SiteId, new List<NotificationItemModel>() { notification });

					newSite = true;
				}

				if (newSite)
				{
					return;
				}

				_siteEvents[notification.SiteId].Add(notification);
			}
		}

		/// <summary>
		/// Compares against the newest stored entry with the same site and Id. For example, stored
		/// Offline then Online for a camera, followed by a new Offline: the latest state is Online,
		/// so the new event is not a duplicate. The first event for any item always passes.
		/// </summary>
		private bool DuplicateStatus(NotificationItemModel notification)
		{
			if (_siteEvents.ContainsKey(notification.SiteId))
			{
				var events = _siteEvents[notification.SiteId].Where(n => n.Id.Equals(notification.Id));
				var latestEvent = events.OrderByDescending(x => x.CreatedDateUtc).FirstOrDefault();
				if (latestEvent == null)
				{
					return false;
				}

				return latestEvent.Status == notification.Status;
			}

			return false;
		}

		/// <summary>
		/// Builds the report from a snapshot of all stored notifications on a background worker,
		/// then asks where to save the resulting workbook.
		/// </summary>
		private void LaunchReport(object sender, EventArgs e)
		{
			BackgroundWorker backgroundWorker = new BackgroundWorker();

			try
			{
				// The list is copied here, so events added while the worker runs are not in this
				// report.
				var reportList = _siteEvents.SelectMany(x => x.Value).ToList();

				backgroundWorker.DoWork += (workSender, workArgs) =>
				{
					// This runs on a thread-pool thread; only the controller is touched, not any
					// control.
					workArgs.Result = _controller.Report.CreateReport(reportList);
				};

				backgroundWorker.RunWorkerCompleted += (obj, args) =>
				{
					// BackgroundWorker raises this on the thread that started it, which for a menu
					// click is the UI thread, so the dialog and alerts can be shown directly.
					Cursor = Cursors.Default;

					if (args.Result == null)
						return;

					if (args.Result is XLWorkbook workbook)
					{
						// The default file name is built from the FileEventReport resource and the
						// local time.
						string fileName = string.Format(Resources.FileEventReport, DateTime.Now);

						saveFileDialog1.CreatePrompt = false;
						saveFileDialog1.AddExtension = true;
						saveFileDialog1.DefaultExt = ".xlsx";
						saveFileDialog1.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
						saveFileDialog1.CheckFileExists = false;
						saveFileDialog1.FileName = fileName;

						if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
						{
							string report = saveFileDialog1.FileName ?? "";

							try
							{
								workbook.SaveAs(report);

								ManagementToolbox.Extensions.Notification.ShowAlert(this, Resources.MsgReportSavedSuccess, Resources.MsgReportSavedContent + @" (" + report + @")", report, NotificationType.MessageSuccess, NotificationPosition.BottomRight);
							}
							catch (OutOfMemoryException ex)
							{
								// Running out of memory while saving gets its own message; any
								// other error falls through to the general one below.
								Logger.Error(ex);
								DialogResult dr = ManagementToolbox.Extensions.Notification.ShowDialog(this, Resources.MsgUnableToSaveFileContent, Resources.MsgUnableToSaveFile, NotificationType.MessageError);
							}
							catch (Exception ex)
							{
								Logger.Error(ex);
								DialogResult dr = ManagementToolbox.Extensions.Notification.ShowDialog(this, Exceptions.InternalSystemError, Resources.MsgGeneralErrorPlayback, NotificationType.MessageError);
							}
						}
					}
				};

				if (!backgroundWorker.IsBusy)
				{
					backgroundWorker.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				// Errors raised while taking the snapshot or starting the worker are logged here.
				if (backgroundWorker != null)
				{
					backgroundWorker.CancelAsync();
				}

				Logger.Error(ex);
			}
		}

		/// <summary>
		/// Only the designer container is disposed explicitly; base.Dispose disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls are docked in reverse order of addition. The title docks first at the top, then
		/// the actions bar under it, then the notifications panel fills the rest. emptyLabel, added
		/// first, sits in front of that same area until DeliverEvent hides it.
		/// </summary>
		private void InitializeComponent()
		{
			this.notificationsPanel = new Telerik.WinControls.UI.RadPanel();
			this.actionsPanel = new Telerik.WinControls.UI.RadPanel();
			this.exportMenuItem = new NavigationMenuItem();
			this.titleContainerLabel = new Telerik.WinControls.UI.RadLabel();
			this.titleLabel = new Telerik.WinControls.UI.RadLabel();
			this.counterLabel = new Telerik.WinControls.UI.RadLabel();
			this.emptyLabel = new Telerik.WinControls.UI.RadLabel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.notificationsPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).BeginInit();
			this.actionsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleContainerLabel)).BeginInit();
			this.titleContainerLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
			this.titleLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.counterLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptyLabel)).BeginInit();
			this.SuspendLayout();
			// 
			// notificationsPanel
			// 
			this.notificationsPanel.AutoScroll = true;
			this.notificationsPanel.BackColor = System.Drawing.Color.Transparent;
			this.notificationsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.notificationsPanel.Location = new System.Drawing.Point(5, 76);
			this.notificationsPanel.Name = "notificationsPanel";
			this.notificationsPanel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.notificationsPanel.Size = new System.Drawing.Size(298, 501);
			this.notificationsPanel.TabIndex = 0;
			((Telerik.WinControls.UI.RadPanelElement)(this.notificationsPanel.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.notificationsPanel.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// actionsPanel
			// 
			this.actionsPanel.BackColor = System.Drawing.Color.White;
			this.actionsPanel.Controls.Add(this.exportMenuItem);
			this.actionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.actionsPanel.Location = new System.Drawing.Point(5, 39);
			this.actionsPanel.Name = "actionsPanel";
			this.actionsPanel.Size = new System.Drawing.Size(298, 37);
			this.actionsPanel.TabIndex = 11;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).BottomWidth = 1F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(221, 228, 237);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(221, 228, 237);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.actionsPanel.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
			// 
			// exportMenuItem
			// 
			this.exportMenuItem.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.exportMenuItem.BackColor = System.Drawing.Color.Transparent;
			this.exportMenuItem.FontColor = System.Drawing.Color.DodgerBlue;
			this.exportMenuItem.HoverBackgroundColor = System.Drawing.Color.White;
			this.exportMenuItem.HoverFontColor = System.Drawing.Color.FromArgb(0, 95, 189);
			this.exportMenuItem.Icon = "";
			this.exportMenuItem.IconColor = System.Drawing.Color.DodgerBlue;
			this.exportMenuItem.IconFont = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.exportMenuItem.IconLocation = new System.Drawing.Point(2, 6);
			this.exportMenuItem.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.exportMenuItem.LabelPadding = new System.Windows.Forms.Padding(15, 0, 0, 0);
			this.exportMenuItem.Location = new System.Drawing.Point(43, 3);
			this.exportMenuItem.MenuText = "Export report";
			this.exportMenuItem.Name = "exportMenuItem";
			this.exportMenuItem.SelectedBackgroundColor = System.Drawing.Color.White;
			this.exportMenuItem.SelectedFontColor = System.Drawing.Color.DodgerBlue;
			this.exportMenuItem.Size = new System.Drawing.Size(212, 28);
			this.exportMenuItem.TabIndex = 101;
			this.exportMenuItem.TabStop = false;
			this.exportMenuItem.Click += new System.EventHandler(this.LaunchReport);
			// 
			// titleContainerLabel
			// 
			this.titleContainerLabel.AutoSize = false;
			this.titleContainerLabel.BackColor = System.Drawing.Color.White;
			this.titleContainerLabel.Controls.Add(this.titleLabel);
			this.titleContainerLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.titleContainerLabel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleContainerLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this.titleContainerLabel.Location = new System.Drawing.Point(5, 0);
			this.titleContainerLabel.Name = "titleContainerLabel";
			this.titleContainerLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.titleContainerLabel.Size = new System.Drawing.Size(298, 39);
			this.titleContainerLabel.TabIndex = 1;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = false;
			this.titleLabel.BackColor = System.Drawing.Color.RoyalBlue;
			this.titleLabel.Controls.Add(this.counterLabel);
			this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.ForeColor = System.Drawing.Color.White;
			this.titleLabel.Location = new System.Drawing.Point(0, 4);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
			this.titleLabel.Size = new System.Drawing.Size(298, 31);
			this.titleLabel.TabIndex = 2;
			this.titleLabel.Text = "Notifications";
			// 
			// counterLabel
			// 
			this.counterLabel.AutoSize = false;
			this.counterLabel.BackColor = System.Drawing.Color.FromArgb(15, 63, 255);
			this.counterLabel.Dock = System.Windows.Forms.DockStyle.Right;
			this.counterLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.counterLabel.ForeColor = System.Drawing.Color.White;
			this.counterLabel.Location = new System.Drawing.Point(235, 2);
			this.counterLabel.Name = "counterLabel";
			this.counterLabel.Size = new System.Drawing.Size(63, 27);
			this.counterLabel.TabIndex = 0;
			this.counterLabel.Text = "0";
			this.counterLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.counterLabel.Visible = false;
			((Telerik.WinControls.UI.RadLabelElement)(this.counterLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			((Telerik.WinControls.UI.RadLabelElement)(this.counterLabel.GetChildAt(0))).Text = "0";
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.counterLabel.GetChildAt(0).GetChildAt(1))).FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.counterLabel.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.counterLabel.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			// 
			// emptyLabel
			// 
			this.emptyLabel.AutoSize = false;
			this.emptyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emptyLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emptyLabel.ForeColor = System.Drawing.Color.DarkGray;
			this.emptyLabel.Location = new System.Drawing.Point(5, 76);
			this.emptyLabel.Name = "emptyLabel";
			this.emptyLabel.Size = new System.Drawing.Size(298, 501);
			this.emptyLabel.TabIndex = 3;
			this.emptyLabel.Text = "No notifications";
			this.emptyLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// NotificationCenter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.emptyLabel);
			this.Controls.Add(this.notificationsPanel);
			this.Controls.Add(this.actionsPanel);
			this.Controls.Add(this.titleContainerLabel);
			this.Name = "NotificationCenter";
			this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
			this.Size = new System.Drawing.Size(308, 582);
			((System.ComponentModel.ISupportInitialize)(this.notificationsPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).EndInit();
			this.actionsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.titleContainerLabel)).EndInit();
			this.titleContainerLabel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
			this.titleLabel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.counterLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptyLabel)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds one NotificationDayContainer per local day, each named by its day key so
		/// DeliverEvent can find it with ContainsKey.
		/// </summary>
		private Telerik.WinControls.UI.RadPanel notificationsPanel;
		private Telerik.WinControls.UI.RadLabel titleContainerLabel;
		private Telerik.WinControls.UI.RadPanel actionsPanel;
		private Telerik.WinControls.UI.RadLabel titleLabel;
		/// <summary>
		/// Starts hidden and is shown by DeliverEvent once the count is above zero.
		/// </summary>
		private Telerik.WinControls.UI.RadLabel counterLabel;
		/// <summary>
		/// Overlays the notifications panel until the first row is delivered.
		/// </summary>
		private Telerik.WinControls.UI.RadLabel emptyLabel;
		private NavigationMenuItem exportMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
