/*
 * Lists the report schedules of one site in a Telerik grid, with a side panel showing actions and
 * past runs for the selected schedule. Initialize stores the site id and controller and starts
 * LoadGridData. LoadGridData fetches schedules and run records on a BackgroundWorker, caches them
 * in the controller's per-site data, maps them to ReportScheduleModel rows sorted by name, and
 * binds them. Selecting a row fills the side panel from the cached runs. The action items open
 * ScheduleReportDialog or delete the schedule, and a confirmed dialog reloads the grid and
 * reselects the edited row. Deletes, downloads and search filtering each use their own
 * BackgroundWorker and finish their UI work in RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.API.Client;
using log4net;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.Scheduling.Reports;
using ManagementToolbox.Extensions;
using ManagementToolbox.Enum;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Scheduling;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Scheduling.Reports
{
	public partial class ScheduledReportsListing : UserControl
	{
		/// <summary>
		/// Shared by all instances; load, delete, download and filter failures are logged here.
		/// </summary>
		protected static readonly ILog Logger = LogManager.GetLogger(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Schedule last recorded by a cell value change or a double-click; after an edit,
		/// LoadGridData looks up its Id to reselect that row.
		/// </summary>
		private ReportScheduleModel _selectedSchedule;
		/// <summary>
		/// Set true only when the dialog is opened for an existing schedule, so a newly created
		/// schedule is never reselected after the reload.
		/// </summary>
		private bool _newOrUpdated;

		private const string LoadingText = "Loading Scheduled Reports...Please wait";
		private const string DeleteText = "Deleting Scheduled Report...Please wait";
		private const string Downloads = "Available Downloads";

		/// <summary>
		/// Rows currently bound to the grid, sorted by name; a delete removes its row here so the
		/// grid updates without a reload.
		/// </summary>
		private BindingList<ReportScheduleModel> _bindingList;
		private IScheduledReportsController _controller;
		/// <summary>
		/// Lowercased query last applied by the filter; null makes the next query run even if it
		/// equals the previous one.
		/// </summary>
		private string _currentQuery;
		private bool _skipSearch;
		/// <summary>
		/// Filter worker in flight, or null when idle; whether it is null tells the search handler
		/// if a grid BeginUpdate is already open.
		/// </summary>
		private BackgroundWorker _backroundUpdater;
		private ManualResetEvent _updateWorkerWaiter;
		private int _scrollIndex;
		private Guid SiteId;
		private bool _suppressGridEvents;

		/// <summary>
		/// Indexes into gridView.Columns in the order InitializeGrid adds the columns; reordering
		/// or inserting a column there means changing these.
		/// </summary>
		private const int Label = 0;
		private const int Frequency = 1;
		private const int RunAt = 2;
		private const int Timezone = 3;
		private const int Schedule = 4;
		private const int EndDate = 5;

		public ScheduledReportsListing()
		{
			InitializeComponent();
			InitializeGrid(gridView);
		}

		/// <summary>
		/// Must run before any handler, since every handler reads _controller and SiteId; the first
		/// load uses the in-grid loading panel rather than the modal dialog.
		/// </summary>
		public void Initialize(Guid siteId, IScheduledReportsController controller)
		{
			_controller = controller;
			SiteId = siteId;
			LoadGridData(true, false);
		}

		/// <summary>
		/// isInitialLoad selects the in-grid loading panel; isUpdated selects the modal loading
		/// dialog and reselects the edited row afterwards.
		/// </summary>
		private void LoadGridData(bool isInitialLoad, bool isUpdated)
		{
			// The box is cleared under _skipSearch, so a search callback raised during the clear
			// does no filtering against rows that are about to be replaced.
			_skipSearch = true;
			SearchInputInline.Clear();
			_skipSearch = false;

			Logger.Info(@"LoadGridData : Loading Scheduled Reports");
			SetLoadingState(isInitialLoad);
			BindingList<ReportScheduleModel> bindinglist = null;


			BackgroundWorker bgWorker = new BackgroundWorker();
			


			try
			{
			// a backgroundworker that loads the data async if it's not loading data(e.g. is busy)
				bgWorker.DoWork +=
					delegate
					{
						// Runs on a worker thread. The results are stored in the site's cached
						// data, which the run counts, LoadDownloads and deletes read later.
						_controller.Data.Sites[SiteId].ScheduledReports = _controller.ScheduledReports.GetAll(SiteId);
						// Run records are fetched only when at least one schedule exists; with
						// none, no row needs a run count.
						if (_controller.Data.Sites[SiteId].ScheduledReports.Any())
						{
							_controller.Data.Sites[SiteId].ReportRuns = _controller.ScheduledReports.GetAllReportRuns(SiteId);
						}
						bindinglist = LoadReportScheduleModel(_controller.Data.Sites[SiteId].ScheduledReports);
					};

				// Raised on the UI thread, so the grid and panels can be touched directly here.
				bgWorker.RunWorkerCompleted += delegate(object workerSender, RunWorkerCompletedEventArgs args)
				{
					// bindinglist stays null when DoWork throws, because such an exception goes to
					// RunWorkerCompleted and not to the catch below; it is logged and shown, and
					// the grid keeps its old data.
					if (bindinglist == null)
					{
						Logger.Error(@"LoadGridData : Unable to retrieve schedules", args.Error);
						SetLoadingState(false);
						if (isUpdated)
						{
							LoadingHelper.HideAllLoadingDialogs(this);
						}
						Notification.ShowAlert(this, @"Unable to retrieve schedules", string.Empty,
							NotificationType.MessageError, NotificationPosition.BottomRight);
						return;
					}

					// Showing the empty-list label fires splitPanelRight_VisibleChanged, which
					// hides the side panel.
					panelNoSchedulesOuterHolder.Visible = !bindinglist.Any();

					_bindingList = bindinglist;

					// Rebinding inside BeginUpdate/EndUpdate redraws once; ClearSelection starts
					// the new list with no row selected.
					gridView.BeginUpdate();
					gridView.DataSource = _bindingList;
					gridView.EndUpdate();
					gridView.PerformLayout();
					gridView.ClearSelection();										
					
					Logger.Info(@"LoadGridData : Data Loaded");
					SetLoadingState(false);


					if (!isUpdated) return;


					if (_newOrUpdated && _selectedSchedule != null)
					{
						var newOrUpdatedRow = _bindingList.FirstOrDefault(x => x.Id.Equals(_selectedSchedule.Id));

						// IndexOf gives -1 when the edited schedule is no longer in the list;
						// Math.Max turns that into 0, so the first row is selected instead. The
						// index works for gridView.Rows because both follow the bound list's name
						// order.
						int index = Math.Max(0, _bindingList.IndexOf(newOrUpdatedRow));

						// before it was running on scrolling events, since there is no scrolling, just set the row to selected 
						gridView.Rows[index].IsCurrent = true;
						gridView.Rows[index].IsSelected = true;
					}

					_newOrUpdated = false;
					// Blocks this thread for one second before the loading dialogs are hidden.
					Task.Delay(1000).Wait();
					LoadingHelper.HideAllLoadingDialogs(this);
				};

				// bgWorker is created fresh in each call, so IsBusy is false here and the worker
				// always starts.
				if (!bgWorker.IsBusy)
				{
					bgWorker.RunWorkerAsync();
				}

				// Shown after the worker starts; closed again in RunWorkerCompleted.
				if (isUpdated)
				{
					LoadingHelper.ShowLoadingDialog(this, LoadingText, Downloads, true);
				}
			}
			catch (Exception exc)
			{
				Logger.Error(@"LoadGridData : Unable to retrieve schedules");
				Logger.Fatal(exc.Message);
				bgWorker.CancelAsync();
				SetLoadingState(false);

				if (!isUpdated) return;
				Notification.ShowAlert(this, @"LoadGridData : Unable to retrieve schedules",
					string.Empty,
					NotificationType.MessageSuccess, NotificationPosition.BottomRight);
				LoadingHelper.HideAllLoadingDialogs(this);
			}
		}

		/// <summary>
		/// Builds one row per subscription. TotalRuns reads the cached ReportRuns, which DoWork has
		/// already filled whenever this list is non-empty.
		/// </summary>
		private BindingList<ReportScheduleModel> LoadReportScheduleModel(List<DeviceReportSubscription> list)
		{
			var row = new List<ReportScheduleModel>();
			foreach (var model in list)
			{
				var scheduleModel = new ReportScheduleModel
				{
					Selected = false,
					Id = model.SubscriptionId,
					Name = model.Name,
					EmailTo = model.EmailTo,
					EndDate = model.EndsOn.Date,
					EndDateValue = GetEndDateHuman(model.StartsOn.Date, model.EndsOn.Date),
					StartDate = model.StartsOn.Date,
					StartDateValue = model.StartsOn.Date.ToShortDateString(),
					Frequency = System.Enum.GetName(typeof(ScheduleType), model.RunType),
					SiteId = SiteId,
					Timezone = model.RunTimeZone,
					Schedule = MapSchedule(model),
					ReportOptions = model,
					TotalRuns = GetTotalReportRunsBySubscriptionId(model.SubscriptionId)
				};
				row.Add(scheduleModel);
			}

			// OrderBy is stable, so schedules with equal names keep the order the server returned.
			return new BindingList<ReportScheduleModel>(row.OrderBy(x => x.Name).ToList());
		}

		/// <summary>
		/// Count of runs recorded for the subscription, or 0 when no run record matches it.
		/// </summary>
		private int GetTotalReportRunsBySubscriptionId(Guid subscriptionId)
		{
			var reportRuns = _controller.Data.Sites[SiteId].ReportRuns.FirstOrDefault(x => x.SubscriptionId.Equals(subscriptionId));
			if (reportRuns == null) return 0;

			return reportRuns.ReportRuns.Count;
		}

		/// <summary>
		/// Only calendar years are compared. A start and end two years apart give the plain short
		/// date. A difference of ten years gives the date followed by a grey "(ends on)" span,
		/// because 10 is not below 5.
		/// </summary>
		private string GetEndDateHuman(DateTime startsOn, DateTime endsOn)
		{
			int diff = endsOn.Year - startsOn.Year;

			if (diff < 5)
			{
				return endsOn.ToShortDateString();
			}

			// if the user indicated a forever date, then return that string
			return endsOn.ToShortDateString() + " <" + "span style=" + "color:#99BEDB;" + ">(ends on)</span>";

		}

		/// <summary>
		/// Week shows RunPattern as stored, Month passes it through GetDayOfMonth, and any other
		/// type shows only the time. For example, Month with pattern "last" at nine in the morning
		/// gives "on last day at 09:00" plus the culture's AM designator.
		/// </summary>
		private string MapSchedule(DeviceReportSubscription model)
		{
			var time = GetTime(model.RunTime);

			switch (model.RunType)
			{
				case ScheduleType.Week:
					return $"on {model.RunPattern} at {time}";
				case ScheduleType.Month:
					return $"on {GetDayOfMonth(model.RunPattern)} at {time}";
				default:
					return $"{time}";
			}
		}

		/// <summary>
		/// Today's midnight is used only as a carrier for formatting. "hh" is a 12-hour clock with
		/// a leading zero, so 14:30 becomes "02:30" followed by the current culture's PM
		/// designator.
		/// </summary>
		private string GetTime(TimeSpan runTime)
		{
			DateTime result = DateTime.Today.Add(runTime);
			return result.ToString("hh:mm tt");
		}

		private string GetDayOfMonth(string dayOfMonth)
		{
			// The dialog stores "first" and "last" for the first and last day, other days as numbers.
			bool success = int.TryParse(dayOfMonth, out int number);
			// Text that is neither a number, "first" nor "last" becomes 0 and goes to the default
			// case. A numeric "31" also reads "last day".
			if (!success) number = "first".Equals(dayOfMonth, StringComparison.InvariantCultureIgnoreCase) ? 1 : "last".Equals(dayOfMonth, StringComparison.InvariantCultureIgnoreCase) ? 31 : 0;
			// 1 and 31 are special-cased; "15" becomes AddOrdinal(15) + " day".
			switch (number)
			{
				case 1:
					return ManagementToolbox.Helpers.CommonHelper.AddOrdinal(1) + @" day";
				case 31:
					return "last day";
				default:
					return ManagementToolbox.Helpers.CommonHelper.AddOrdinal(number) + @" day";
			}
		}

		/// <summary>
		/// Opens the dialog for a new schedule. It first requires the site's TorneTroReachable flag
		/// and at least one cached managed site; if either check fails, it shows a dialog and
		/// stops.
		/// </summary>
		private void btnRefreshList_Click(object sender, EventArgs e)
		{
			if (!_controller.Data.Sites[SiteId].TorneTroReachable)
			{
				string fqdn = _controller.Data.Sites[SiteId].LoginModel.ServerAbsoluteUri;

				DialogResult result =
					Notification.ShowDialog(this, @"Unable to Complete",
						$@"Schedules List cannot be found. Unable to reach Boring Intelligence API Endpoint: {fqdn}",
						NotificationType.MessageError);

				return;
			}

			if (!_controller.Data.Sites[SiteId].ManagedSites.Any())
			{
				Notification.ShowDialog(this, @"Unable to Complete",
					$@"Unable to find any sites associated with Boring Intelligence",
					NotificationType.MessageInformation);
				return;
			}
			UpdateReport();
		}

		/// <summary>
		/// Edits the first selected row; does nothing when no row is selected or its item is not a
		/// ReportScheduleModel.
		/// </summary>
		private void editButton_Click(object sender, EventArgs eventArgs)
		{
			var value = gridView.SelectedRows.FirstOrDefault()?.DataBoundItem;
			if (!(value is ReportScheduleModel selectedRow)) return;

			UpdateReport(selectedRow);
		}

		/// <summary>
		/// A null model means create. Any dialog result other than OK leaves the grid as it is. OK
		/// shows an alert and reloads with isUpdated set, which shows the modal loading dialog.
		/// </summary>
		private void UpdateReport(ReportScheduleModel scheduleModel = null)
		{
			_newOrUpdated = false;

			var dialog = new ScheduleReportDialog();

			if (scheduleModel == null)
			{
				dialog.Initialize(SiteId, _controller.ReportDialog);
			}
			else
			{
				_newOrUpdated = true;
				dialog.Initialize(SiteId, _controller.ReportDialog, scheduleModel.Id, scheduleModel.ReportOptions);
			}

			if (dialog.ShowDialog() != DialogResult.OK) return;

			var msg = scheduleModel == null
				? $@"Report titled, '{dialog.ReportName}' created successfully."
				: $@"Report titled, '{scheduleModel.Name}' updated successfully.";

			Notification.ShowAlert(this, msg, string.Empty, NotificationType.MessageSuccess,
				NotificationPosition.BottomRight);
			LoadGridData(false, true);
		}

		/// <summary>
		/// Deletes the first selected schedule after a Yes answer. The server call runs on a
		/// worker, and the grid and cache change only in the completion handler.
		/// </summary>
		private void editLink_Click(object sender, EventArgs e)
		{
			BackgroundWorker deleteWorker = new BackgroundWorker();

			object value = gridView.SelectedRows.FirstOrDefault()?.DataBoundItem;
			if ((!(value is ReportScheduleModel selectedRow)) ||
				(Notification.ShowDialog(this, @"Delete", $@"Are you sure you want to delete, '{selectedRow.Name}'?",
					 NotificationType.MessageQuestion, NotificationButton.YesNo) == DialogResult.No)) return;


			try
			{
				deleteWorker.DoWork += delegate(object workerSender, DoWorkEventArgs args)
				{
					// Delete returns text: null or empty means deleted, and any other value is the
					// error shown to the user.
					args.Result = _controller.ScheduledReports.Delete(selectedRow.SiteId, selectedRow.Id);
				};

				deleteWorker.RunWorkerCompleted += delegate(object workerSender, RunWorkerCompletedEventArgs args)
				{
					// Delete returns an error description when the server did not delete it.
					if (!string.IsNullOrEmpty(args.Result as string))
					{
						LoadingHelper.HideLoadingDialog(this, true);
						Notification.ShowAlert(this, (string)args.Result, selectedRow.Name,
							NotificationType.MessageError, NotificationPosition.BottomRight);
						return;
					}

					// ReportOptions is the same object LoadReportScheduleModel took from the
					// cached ScheduledReports, so Remove finds it there as well as in the bound
					// list.
					gridView.BeginUpdate();
					_bindingList.Remove(selectedRow);
					bool success = _controller.Data.Sites[selectedRow.SiteId].ScheduledReports.Remove(selectedRow.ReportOptions);
					gridView.EndUpdate();

					// After the last row is removed, the empty-list label and hidden side panels
					// are set directly, without a reload.
					if (!_bindingList.Any())
					{
						panelNoSchedulesOuterHolder.Visible = true;
						panelRightHolder.Visible = false;
						panelNoScheduleReportSelected.Visible = false;
					}
					LoadingHelper.HideLoadingDialog(this, true);
					Notification.ShowAlert(
						this,
						@"Report successfully removed: " + selectedRow.Name,
						string.Empty,
						NotificationType.MessageSuccess,
						NotificationPosition.BottomRight);
				};

				if (!deleteWorker.IsBusy)
				{
					deleteWorker.RunWorkerAsync();
				}
				LoadingHelper.ShowLoadingDialog(this, @"Delete", @"Deleting a scheduled report", true);
			}
			catch (Exception ex)
			{
				string msg = $@"Unable to delete {selectedRow.Name} (GUID: {selectedRow.Id})";
				Logger.Error(msg);
				Logger.Fatal(ex.Message);
				deleteWorker.CancelAsync();
				LoadingHelper.HideLoadingDialog(this, true);
				Notification.ShowAlert(this, msg,
					string.Empty,
					NotificationType.MessageError, NotificationPosition.BottomRight);
			}
		}

		/// <summary>
		/// Wired to the grid's SelectionChanged event; fills the side panel for the first selected
		/// row, or hides it when no row is selected.
		/// </summary>
		private void aLink1_Click(object sender, EventArgs e)
		{
			var value = gridView.SelectedRows.FirstOrDefault()?.DataBoundItem;
			if (!(value is ReportScheduleModel selectedRow))
			{
				panelNoScheduleReportSelected.Visible = panelRightHolder.Visible = false;
				return;
			}

			// Hides the previous schedule's downloads first, so a schedule with no runs never
			// shows them.
			panelDownloadResultsHolder.Visible = false;
			bool hasSelection = gridView.SelectedRows.Any();
			panelRightHolder.Visible = hasSelection;
			panelNoScheduleReportSelected.Visible = hasSelection;

			// TotalRuns was computed at load time, so runs that finished since then appear only
			// after a reload.
			if (selectedRow.TotalRuns == 0)
			{
				labelAvailableDownloads.Text = @"No Available Downloads";
				labelDownloadResults.Visible = true;
				return;
			}

			LoadDownloads(selectedRow.Id, selectedRow.Name);
		}

		/// <summary>
		/// Rebuilds the download list from the cached run record. If no record matches, the method
		/// returns with both the list and the "No reports" label hidden.
		/// </summary>
		private void LoadDownloads(Guid subscriptionId, string reportName)
		{
			labelDownloadResults.Visible = false;
			var siteReportRuns = _controller.Data.Sites[SiteId].ReportRuns.FirstOrDefault(x => x.SubscriptionId.Equals(subscriptionId));
			if (siteReportRuns == null) return;

			labelAvailableDownloads.Text = $@"{Downloads} {siteReportRuns.ReportRuns.Count}";

			panelDownloadResultsHolder.SuspendLayout();
			panelDownloadResultsHolder.Controls.Clear();

			// Each control is docked Top and brought to front. WinForms docks the front-most
			// control last, so each one lands below the previous ones and the list reads newest
			// day first. Runs on the same day keep their source order.
			foreach (var reportRunInfo in siteReportRuns.ReportRuns.OrderByDescending(x => x.DequeuedOn?.Date))
			{
				// DequeuedOn is treated as UTC and shown in the run's own time zone; a missing
				// value stays null.
				TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(reportRunInfo.RunTimeZone.Id);

				DateTime? dequeuedOn = reportRunInfo.DequeuedOn.HasValue
					? TimeZoneInfo.ConvertTimeFromUtc(reportRunInfo.DequeuedOn.Value, timeZone)
					: reportRunInfo.DequeuedOn;
				var download = new ReportRunDownload(subscriptionId, reportRunInfo.ReportRunId, reportName, dequeuedOn);

				panelDownloadResultsHolder.Controls.Add(download);
				download.Click += DownloadReport;
				download.Dock = DockStyle.Top;
				download.BringToFront();
			}

			panelDownloadResultsHolder.Visible = true;
			panelDownloadResultsHolder.ResumeLayout();
		}

		/// <summary>
		/// Click handler for each ReportRunDownload. It fetches the file on a worker, then asks on
		/// the UI thread where to save it.
		/// </summary>
		private void DownloadReport(object sender, EventArgs e)
		{
			if (!(sender is ReportRunDownload download)) return;
			var worker = new BackgroundWorker();

			try
			{
				worker.DoWork += delegate(object workerSender, DoWorkEventArgs args)
				{
					args.Result = _controller.ScheduledReports.DownloadReport(SiteId, download.SubscriptionId,
						download.ReportRunId);
				};

				worker.RunWorkerCompleted += delegate(object workerSender, RunWorkerCompletedEventArgs args)
				{
					LoadingHelper.HideLoadingDialog(this, true);

					// A worker error or a result that is not a FileResponse ends with an error
					// alert.
					var stream = args.Error == null ? args.Result as FileResponse : null;

					if (stream == null)
					{
						Notification.ShowAlert(this, null, "Unable to download: " + download.Name,
							NotificationType.MessageError, NotificationPosition.BottomRight);
						return;
					}

					// The whole file is copied into memory before the save dialog opens; the inner
					// using disposes the response stream whether or not the user saves.
					using (var ms = new System.IO.MemoryStream())
					{
						using (System.IO.Stream stream1 = stream.Stream)
						{
							stream1.CopyTo(ms);
							var data = ms.ToArray();
							// The suggested name is the site name, a hyphen, then the download's
							// export file name.
							string tempActionName =
								$@"{_controller.Data.Sites[SiteId].Name}-{download.ExportFileName}";
							saveFileDialog.CreatePrompt = false;
							saveFileDialog.AddExtension = true;
							// A run is downloaded as an Excel file.
							saveFileDialog.DefaultExt = @"xlsx";
							saveFileDialog.Filter = @"Excel files (*.xlsx)|*.xlsx";
							saveFileDialog.CheckFileExists = false;
							saveFileDialog.FileName = tempActionName;
							if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
							{
								string fileName = saveFileDialog.FileName ?? "";
								try
								{
									// A write failure is logged here and rethrown, so the catches
									// below pick the message; OutOfMemoryException gets its own
									// text.
									try
									{
										System.IO.File.WriteAllBytes(fileName, data);
									}
									catch (Exception exception)
									{
										Logger.Fatal(exception.Message);
										throw;
									}
									Notification.ShowAlert(
										this,
										@"Report successfully exported!",
										@"<a href=" + fileName + @">Open</a>"
										, fileName, NotificationType.MessageSuccess, NotificationPosition.BottomRight);
								}
								catch (OutOfMemoryException meex)
								{
									Logger.Error(meex);
									DialogResult result = Notification.ShowDialog(this, @"Error",
										@"Out of memory exception",
										NotificationType.MessageError);
								}
								catch (Exception custex)
								{
									Logger.Error(custex);
									DialogResult result = Notification.ShowDialog(this, @"Error",
										@"Generic Exception",
										NotificationType.MessageError);
								}
							}
						}

						ms.Close();
						ms.Dispose();
					}
				};

				if (!worker.IsBusy)
				{
					worker.RunWorkerAsync();
				}
				LoadingHelper.ShowLoadingDialog(this, @"Download", @"Retrieving requested file...", true);
			}
			catch (Exception ex)
			{
				string msg = $@"Unable to download file, {download.Name} (GUID: {download.SubscriptionId})|{download.ReportRunId}";
				Logger.Error(msg);
				Logger.Fatal(ex.Message);
				worker.CancelAsync();
				LoadingHelper.HideLoadingDialog(this, true);
			}
		}

		/// <summary>
		/// Filters rows by name when the search input raises Click. Only one filter worker exists
		/// at a time; a query that arrives mid-pass is applied after that pass completes.
		/// </summary>
		private void textBoxFilterRecorders_Inline_Click(object sender, EventArgs e)
		{
			if (_skipSearch) return;
			string rawQuery = SearchInputInline.SearchValue;
			// Queries are compared lowercased, so typing "Sales" after "sales" does nothing.
			string query = rawQuery.ToLower();
			if ((_currentQuery != null) && query.Equals(_currentQuery, StringComparison.InvariantCultureIgnoreCase)) return;

			bool twasRunning = false;

			// An existing worker means a pass is in flight and owns the open BeginUpdate. This
			// call only cancels it and records the new query, and that pass's completion reruns
			// the filter.
			if (_backroundUpdater != null)
			{
				_backroundUpdater.CancelAsync();
				twasRunning = true;
			}
			else
			{
				gridView.BeginUpdate();
			}

			_currentQuery = query;

			if (_backroundUpdater == null)
			{
				_backroundUpdater = new BackgroundWorker {WorkerSupportsCancellation = true};
			}
			try
			{
				// FilterGridRows sets row visibility, so it is marshalled to the UI thread with
				// Invoke; the worker only waits for it.
				_backroundUpdater.DoWork += delegate
				{
					Invoke((MethodInvoker)FilterGridRows);
				};

				_backroundUpdater.RunWorkerCompleted += delegate
				{
					Cursor = Cursors.Default;
					if (!twasRunning)
					{
						gridView.EndUpdate();
						_backroundUpdater = null;
						Cursor = Cursors.Default;
						// A query typed while this filter ran is applied now.
						if (!query.Equals(_currentQuery))
						{
							// Clearing _currentQuery stops the equality check at the top from
							// swallowing the re-entrant call.
							_currentQuery = null;
							textBoxFilterRecorders_Inline_Click(sender, e);
						}
					}
				};

				if (!_backroundUpdater.CancellationPending && !_backroundUpdater.IsBusy)
				{
					Cursor = Cursors.WaitCursor;
					_backroundUpdater.RunWorkerAsync();
				}
			}
			catch (Exception exception)
			{
				Logger.Fatal(exception);
				_backroundUpdater.CancelAsync();
			}
		}

		/// <summary>
		/// With a null or empty query, every row is shown. Otherwise a row is shown when its
		/// lowercased Name contains the query, so "Weekly Sales" stays for "sales" and hides for
		/// "daily".
		/// </summary>
		private void FilterGridRows()
		{
			var query = _currentQuery;
			bool hasQuery = !string.IsNullOrEmpty(query);

			foreach (var gridViewRowInfo in gridView.Rows)
			{
				gridViewRowInfo.IsVisible = !hasQuery ||
											gridViewRowInfo.Cells["Name"].Value.ToString().ToLower().Contains(query);
			}
		}

		/// <summary>
		/// Called from the constructor. The designer turns AutoGenerateColumns off, so these are
		/// the grid's only columns, and FilterGridRows reads the one named "Name".
		/// </summary>
		private void InitializeGrid(RadGridView gridView)
		{
			// setup the the defaults
			BoringGridUtils.InitializeGridDefaults(gridView);

			gridView.TableElement.RowHeight = 30;
			
			// add new columns
			gridView.Columns.Add(BoringGridUtils.GetTextBoxColumn("Name", "Name", "Name", true, true, true));
			gridView.Columns.Add(BoringGridUtils.GetTextBoxColumn("Frequency", "Frequency", "Frequency", true, true, true));
			gridView.Columns.Add(BoringGridUtils.GetTextBoxColumn("RunAt", "Next Run", "RunAt", true, true, true));
			gridView.Columns.Add(BoringGridUtils.GetTextBoxColumn("Timezone", "Time Zone", "Timezone", true, true, true));
			gridView.Columns.Add(BoringGridUtils.GetTextBoxColumn("Schedule", "Schedule", "Schedule", true, true, true));
			gridView.Columns.Add(BoringGridUtils.GetTextBoxColumn("EndDate", "Ends On", "EndDate", true, true, true));

			// allow the autosizing of the columns
			gridView.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

			// set individual column properties (for the autosizing to be effective)
			gridView.Columns[Label].Width = 210;
			gridView.Columns[Label].WrapText = true;
			gridView.Columns[Frequency].Width = 65;
			gridView.Columns[RunAt].Width = 70;
			gridView.Columns[Timezone].Width = 100;
			gridView.Columns[Timezone].WrapText = true;
			gridView.Columns[Schedule].Width = 160;
			gridView.Columns[Schedule].WrapText = true;
			gridView.Columns[EndDate].Width = 130;
			gridView.Columns[EndDate].WrapText = true;
		}

		/// <summary>
		/// Each formatted cell gets the font, padding and a solid white fill. Data cells then have
		/// their fill turned off, so the row background set in gridView_RowFormatting1 shows
		/// through.
		/// </summary>
		private void gridView_CellFormatting(object sender, CellFormattingEventArgs e)
		{
			var myFont = new Font("Microsoft Tai Le", 9.00f, FontStyle.Regular);
			e.CellElement.Font = myFont;

			e.CellElement.Padding = new Padding(5);
			e.CellElement.BackColor = Color.White;
			e.CellElement.NumberOfColors = 1;
			e.CellElement.DrawFill = true;
			e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

			var element = e.CellElement as GridDataCellElement;
			if (element != null)
			{
				e.CellElement.NumberOfColors = 1;
				element.BackColor = Color.AliceBlue;
				element.DrawFill = false;
			}
		}

		/// <summary>
		/// Records the changed row's model as _selectedSchedule, which an edit reload uses to
		/// reselect it; does nothing while _suppressGridEvents is set.
		/// </summary>
		private void gridView_CaptureCellValueChanged(object sender, GridViewCellEventArgs e)
		{
			if (_suppressGridEvents) return;

			var scheduledReport = e.Row.DataBoundItem as ReportScheduleModel;
			if (scheduledReport != null)
			{
				ChangeSelectionTheme(scheduledReport, scheduledReport.Selected);
			}
		}

		private void ChangeSelectionTheme(ReportScheduleModel schedule, bool isChecked)
		{
			_selectedSchedule = schedule;
		}

		private void gridView_RowFormatting(object sender, RowFormattingEventArgs e)
		{
			e.RowElement.GradientStyle = GradientStyles.Solid;
		}

		private void gridView_ValueChanged(object sender, EventArgs e)
		{
			if (_suppressGridEvents) return;
			gridView.EndEdit();
		}

		/// <summary>
		/// Header cells get the padding, font, black text and solid style. Other cells have any
		/// locally set Font cleared.
		/// </summary>
		private void gridView_CellFormatting_1(object sender, CellFormattingEventArgs e)
		{
			gridView.TableElement.GroupHeaderHeight = 30;

			var myFont = new Font("Microsoft Tai Le", 9.00f, FontStyle.Regular);
			if (e.CellElement is GridHeaderCellElement element)
			{
				element.Padding = new Padding(5);
				element.Font = myFont;
				element.ForeColor = Color.Black;
				element.GradientStyle = GradientStyles.Solid;
				element.NumberOfColors = 1;
				element.BorderLeftColor = Color.Black;
			}
			else
			{
				e.CellElement.ResetValue(LightVisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
			}
		}

		/// <summary>
		/// Selected rows get a solid light-blue fill. Other rows have those local values cleared so
		/// the theme applies again, because row elements are reused for different rows as the grid
		/// scrolls.
		/// </summary>
		private void gridView_RowFormatting1(object sender, RowFormattingEventArgs e)
		{
			if (e.RowElement.IsSelected)
			{
				e.RowElement.DrawFill = true;
				e.RowElement.GradientStyle = GradientStyles.Solid;
				e.RowElement.NumberOfColors = 1;
				e.RowElement.BackColor = Color.FromArgb(176, 221, 251);
			}
			else
			{
				var result1 = e.RowElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
				var result2 = e.RowElement.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
				var result3 = e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
			}
		}

		/// <summary>
		/// Only data rows get CustomRowElement; every other row type keeps its default element.
		/// </summary>
		private void gridView_CreateRow(object sender, GridViewCreateRowEventArgs e)
		{
			if (e.RowType == typeof (GridDataRowElement))
			{
				e.RowType = typeof (CustomRowElement);
			}
		}

		/// <summary>
		/// Records the clicked row, then runs the edit action, which edits the first selected row.
		/// </summary>
		private void gridView_CellDoubleClick(object sender, GridViewCellEventArgs e)
		{
			if (_suppressGridEvents) return;

			var dataBoundItem = e.Row.DataBoundItem as ReportScheduleModel;
			if (dataBoundItem == null) return;

			ChangeSelectionTheme(dataBoundItem, dataBoundItem.Selected);
			editButton_Click(null, null);
		}

		/// <summary>
		/// Wired to the empty-list label's VisibleChanged; hides the side panels whenever that
		/// label becomes visible.
		/// </summary>
		private void splitPanelRight_VisibleChanged(object sender, EventArgs e)
		{
			if (panelNoSchedulesOuterHolder.Visible)
			{
				panelNoScheduleReportSelected.Visible = panelRightHolder.Visible = false;
			}
		}

		/// <summary>
		/// The loading panel lies inside the grid and is kept in front of the rows only while
		/// loading. The new-schedule button and the search box are disabled meanwhile, so no dialog
		/// or filter starts during a load.
		/// </summary>
		private void SetLoadingState(bool isLoading)
		{
			panelLoadingTableHolder.SendToBack();
			panelLoadingTableHolder.Visible = isLoading;
			btnRefreshList.Enabled = !isLoading;
			SearchInputInline.Enabled = !isLoading;
			if (isLoading)
			{
				panelLoadingTableHolder.BringToFront();
			}
		}
	}
}
