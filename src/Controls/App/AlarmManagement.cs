/*
 * Shows alarms from the VideoOS alarm service in a grid grouped by rule name, with state filters,
 * search, row checkboxes and bulk state changes. LoadAlarms starts a BackgroundWorker whose DoWork
 * connects to the master site and fetches alarm lines newest first. The completion handler then
 * fetches each full alarm, binds row models, groups them and registers message filters for new and
 * changed alarms. _allAlarms holds the unfiltered set that filters and search select from, and
 * _filtered tells the live message handlers whether to rebuild the whole grid or patch the current
 * view. Checked rows collect in _checkedItems, whose change event decides which action buttons
 * show; each action updates every checked alarm on its server and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Components;
using ManagementToolbox.Controls.Global;
using ManagementToolbox.Controls.Menu;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Alarm;
using ManagementToolbox.Properties;
using Subro.Controls;
using VideoOS.Platform;
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.Alarm;
using VideoOS.Platform.Proxy.AlarmClient;
using VideoOS.Platform.SDK.RemoteRetrievalTasks;
using Alarm = VideoOS.Platform.Data.Alarm;
using Message = VideoOS.Platform.Messaging.Message;

namespace ManagementToolbox.Controls.App
{
    public partial class AlarmManagement : UserControl
    {
        /// <summary>
        /// Client for the master site, set again on every fetch in WorkerOnDoWork; GetAlarms and
        /// UpdateAlarm read full alarms through it.
        /// </summary>
        private IAlarmClient _alarmClient;
        /// <summary>
        /// Created only while _getAlarmsRunning is false, so it is reused after the first
        /// successful load; GetAlarmClient asks it for a client per server id.
        /// </summary>
        private AlarmClientManager _alarmClientManager;
        private MessageCommunication _messageCommunication;
        /// <summary>
        /// Registration tokens from RegisterCommunicationFilter, null while not registered;
        /// SetCommunication registers only when null and Unsubscribe resets them, so each filter is
        /// registered at most once at a time.
        /// </summary>
        private object _alarmFilter;
        private object _changeAlarmFilter;
        private RetrievalTaskManager _retrievalTaskManager;
        private IList<RetrievalTask> _addedTasks;
        /// <summary>
        /// Every alarm from the last fetch plus those received live; filters and search always
        /// select from this list, not from the rows in the grid.
        /// </summary>
        private List<Alarm> _allAlarms;
        /// <summary>
        /// Written by the worker thread and read by the completion handler on the UI thread; it
        /// keeps its old value if a later fetch fails.
        /// </summary>
        private List<AlarmLine> _alarmLines;
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("Logger");
        /// <summary>
        /// Row models whose checkbox is ticked; CollectionChanged recomputes the counter label and
        /// action button visibility from it.
        /// </summary>
        private ObservableCollection<AlarmRowDataModel> _checkedItems;

        /// <summary>
        /// Replaced by a new instance on each FormatGroupingSource call; the expand, collapse and
        /// search handlers use the latest one.
        /// </summary>
        private DataGridViewGrouper _grouper;
        private BindingList<AlarmRowDataModel> _alarmBindingList;
        /// <summary>
        /// Filter button picked last; FilterStates compares against it to turn a second click on
        /// the same button into show all.
        /// </summary>
        private NavigationMenuItem _selectedItem;
        /// <summary>
        /// False until a load completes; while true LoadAlarms returns early unless forced, and
        /// WorkerOnDoWork reuses the existing connection and client manager.
        /// </summary>
        private bool _getAlarmsRunning;
        /// <summary>
        /// True while the grid shows a subset from a state filter or search; CreatedAlarm and
        /// UpdateAlarm then change the current view instead of rebuilding from _allAlarms.
        /// </summary>
        private bool _filtered = false;
        /// <summary>
        /// Row index whose background FlashRow resets to white.
        /// </summary>
        private int _updatedIndex = 0;

        public AlarmManagement()
        {
            InitializeComponent();
            _allAlarms = new List<Alarm>();
            _checkedItems = new ObservableCollection<AlarmRowDataModel>();
            _checkedItems.CollectionChanged += CollectionChanged;
            alarmTimer.Tick += FlashRow;
            // Columns are built once here, before any data is bound, because InitializeDataGrid
            // turns off automatic column generation.
            InitializeDataGrid(alarmDataGrid);
        }

        private void Reload(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passing true skips the _getAlarmsRunning guard, so a fetch runs even after the first
        /// load.
        /// </summary>
        public void InitializeAlarms(bool reload = false)
        {
            LoadAlarms(reload);
        }

        /// <summary>
        /// After this the next LoadAlarms fetches again and WorkerOnDoWork restarts message
        /// communication and creates a new client manager.
        /// </summary>
        public void Reset()
        {
            _getAlarmsRunning = false;
        }

        void FlashRow(object sender, EventArgs e)
        {
            // Disabling on the first tick makes the timer one-shot: the row is reset once per
            // start.
            alarmTimer.Enabled = false;
            alarmDataGrid.Rows[_updatedIndex].DefaultCellStyle.BackColor = Color.White;
        }

        private void LoadAlarms(bool ignoreAlarmRunning = false)
        {
            // After the first successful load this returns early unless the caller forces a
            // reload.
            if (_getAlarmsRunning && !ignoreAlarmRunning)
                return;

            Logger.InfoFormat("Get alarms executed: {0}", DateTime.Now);

            var worker = new BackgroundWorker();

            try
            {
                worker.DoWork += WorkerOnDoWork;
                worker.RunWorkerCompleted += WorkerOnRunWorkerCompleted;
                worker.RunWorkerAsync();

                // The dialog stays up while the worker runs; WorkerOnRunWorkerCompleted hides it
                // on both the success and the error path.
                LoadingHelper.ShowLoadingDialog(this, null, "Loading Alarms", false);
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                LoadingHelper.HideLoadingDialog(this, true);
                worker.CancelAsync();
                var dialogResult = ManagementToolbox.Extensions.Notification.ShowDialog(this,
                                                                     "Error",
                                                                     "Could not open Alarm Management. Please try again.",
                                                                     Enum.NotificationType.MessageError);
            }

        }

        /// <summary>
        /// Order matters: the binding list must be the grid's DataSource before
        /// FormatGroupingSource wraps it, and filters are registered last so live messages only
        /// arrive once the grid holds grouped rows.
        /// </summary>
        private void SetAlarmLines(List<AlarmLine> elements)
        {
            _allAlarms = GetAlarms(elements);
            _alarmBindingList = GetAlarmGroupedModel(_allAlarms);
            FormatGroupingSource();
            SetCommunication();
        }

        /// <summary>
        /// Called at the start of each fetch so that SetCommunication, which skips non-null tokens,
        /// registers fresh filters afterwards.
        /// </summary>
        public void Unsubscribe()
        {
            if (_changeAlarmFilter != null)
            {
                _messageCommunication.UnRegisterCommunicationFilter(_changeAlarmFilter);
                _changeAlarmFilter = null;
            }

            if (_alarmFilter != null)
            {
                _messageCommunication.UnRegisterCommunicationFilter(_alarmFilter);
                _alarmFilter = null;
            }
        }

        void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Counts checked rows per state code. Example: one New (1) and one Closed (11) checked
            // gives hasItems 1 and hasItems2 1, so the label reads "2 Alarms Counter", Snooze and
            // Acquire show and Escalate hides because a Closed row is checked.
            var hasItems = _checkedItems.Count > 0 ? _checkedItems.Count(x => x.StateLevel == (int)FilterType.New) : 0;
            var hasItems2 = _checkedItems.Count > 0 ? _checkedItems.Count(x => x.StateLevel == (int)FilterType.Closed) : 0;
            var hasItems3 = _checkedItems.Count > 0 ? _checkedItems.Count(x => x.StateLevel == (int)FilterType.InProgress) : 0;
            var hasItems4 = _checkedItems.Count > 0 ? _checkedItems.Count(x => x.StateLevel == (int)FilterType.OnHold) : 0;
            // Rows whose state is none of the four codes do not count here, so a selection made
            // only of them hides the counter and every action.
            var hasItemsTotal = hasItems + hasItems2 + hasItems3 + hasItems4 > 0;

            var showPlural = _checkedItems.Count > 1;

            //Alarm Count
            countLabel.Visible = hasItemsTotal;
            var label = showPlural ? "Alarms" : "Alarm";
            countLabel.Text = string.Format("{0} {1} Counter", _checkedItems.Count, label);

            actionsLabel.Visible = hasItemsTotal;

            //Snooze
            snoozeButton.Visible = hasItemsTotal;

            //Acquire
            acquireButton.Visible = hasItems + hasItems2 + hasItems4 > 0;

            //Escalate 
            escalateButton.Visible = hasItemsTotal && !(hasItems2 > 0);
        }

        /// <summary>
        /// Chooses the client by the source's server id, which may differ from the master site
        /// client held in _alarmClient.
        /// </summary>
        private IAlarmClient GetAlarmClient(FQID source)
        {
            return _alarmClientManager.GetAlarmClient(source.ServerId);
        }

        /// <summary>
        /// Each column binds by DataPropertyName to an AlarmRowDataModel property. Positions are
        /// relied on elsewhere: column 0 is the checkbox read in alarmDataGrid_CellContentClick,
        /// and column 5 holds Definition, the rule name that FormatGroupingSource groups on.
        /// </summary>
        private void InitializeDataGrid(CustomDataGridView dataGrid)
        {
            dataGrid.AutoGenerateColumns = false;
            dataGrid.AutoSize = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.AllowUserToResizeRows = false;


            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.DataPropertyName = "Selected";
            checkColumn.Name = "Priority";
            // String true and false values still work with alarmDataGrid_CellContentClick, which
            // passes the cell value through ToString and bool.Parse.
            checkColumn.TrueValue = "true";
            checkColumn.FalseValue = "false";
            checkColumn.Resizable = DataGridViewTriState.False;
            dataGrid.Columns.Add(checkColumn);

            DataGridViewTextBoxColumn dateColumn = new DataGridViewTextBoxColumn();
            dateColumn.DataPropertyName = "Date";
            dateColumn.Name = "Date";
            dateColumn.ReadOnly = true;
            dataGrid.Columns.Add(dateColumn);

            DataGridViewTextBoxColumn sourceColumn = new DataGridViewTextBoxColumn();
            sourceColumn.DataPropertyName = "Source";
            sourceColumn.Name = "Source";
            sourceColumn.ReadOnly = true;
            var sourceColumnIndex = dataGrid.Columns.Add(sourceColumn);

            DataGridViewTextBoxColumn messageColumn = new DataGridViewTextBoxColumn();
            messageColumn.DataPropertyName = "Message";
            messageColumn.Name = "Message";
            messageColumn.ReadOnly = true;
            var messageColumnIndex = dataGrid.Columns.Add(messageColumn);

            DataGridViewTextBoxColumn priorityColumn = new DataGridViewTextBoxColumn();
            priorityColumn.DataPropertyName = "Priority";
            priorityColumn.Name = "Priority";
            priorityColumn.ReadOnly = true;
            dataGrid.Columns.Add(priorityColumn);

            DataGridViewTextBoxColumn stateColumn = new DataGridViewTextBoxColumn();
            stateColumn.DataPropertyName = "Definition";
            stateColumn.Name = "Name";
            stateColumn.ReadOnly = true;
            var stateColumnIndex = dataGrid.Columns.Add(stateColumn);

            DataGridViewTextBoxColumn stateLevelColumn = new DataGridViewTextBoxColumn();
            stateLevelColumn.DataPropertyName = "StateName";
            stateLevelColumn.Name = "StateName";
            stateLevelColumn.ReadOnly = true;
            dataGrid.Columns.Add(stateLevelColumn);

            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // Only the checkbox column is editable, so clicks in other columns never change data.
            dataGrid.Columns[0].Width = 55;
            dataGrid.Columns[0].ReadOnly = false;
        }

        /// <summary>
        /// Groups rows by column 5 (the first rule name) and hides that column because the group
        /// header rows carry the value; the DisplayGroup handler is attached to each new grouper.
        /// </summary>
        private void FormatGroupingSource()
        {
            _grouper = new DataGridViewGrouper(alarmDataGrid);
            _grouper.Options.ShowGroupName = false;
            _grouper.Options.SelectRowsOnDoubleClick = false;
            _grouper.Options.ShowCount = false;

            _grouper.SetGroupOn(alarmDataGrid.Columns[5]);
            _grouper.Options.StartCollapsed = false;
            _grouper.DisplayGroup += SetDisplayGroup;
            alarmDataGrid.Columns[5].Visible = false;
            alarmDataGrid.Refresh();
        }

        private void SetDisplayGroup(object sender, GroupDisplayEventArgs e)
        {
            // Group header rows get a white background with bold black text to stand apart from
            // alarm rows.
            e.BackColor = Color.White;
            e.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold);
            e.ForeColor = Color.Black;
        }

        /// <summary>
        /// One Get call per line in the order given, so a full load of 1000 lines makes 1000 server
        /// calls on the UI thread.
        /// </summary>
        private List<Alarm> GetAlarms(List<AlarmLine> elements)
        {
            List<Alarm> alarmList = new List<Alarm>();

            foreach (AlarmLine alarm in elements)
            {
                var alarmFromServer = _alarmClient.Get(alarm.Id);
                alarmList.Add(alarmFromServer);
            }
            return alarmList;
        }

        /// <summary>
        /// Besides building the models, this binds them to the grid; callers that need grouping
        /// call FormatGroupingSource afterwards.
        /// </summary>
        private BindingList<AlarmRowDataModel> GetAlarmGroupedModel(List<Alarm> alarms)
        {
            var bindingModel = FormatBindingData(alarms);
            alarmDataGrid.DataSource = bindingModel;

            return bindingModel;
        }

        private BindingList<AlarmRowDataModel> FormatBindingData(List<Alarm> alarms)
        {
            BindingList<AlarmRowDataModel> bindingModel = new BindingList<AlarmRowDataModel>();
            foreach (Alarm item in alarms)
            {
                bindingModel.Add(GetAlarmModelFromServerModel(item));

            }
            // The total shows the count of the list passed in, so a filtered list shows the
            // filtered count.
            _alarmsLabel.Text = $"Total Alarms: {bindingModel.Count}";

            return bindingModel;
        }

        private AlarmRowDataModel GetAlarmModelFromServerModel(Alarm alarm)
        {
            // ToLocalTime treats a value with Kind Unspecified as UTC, so the shown date is the
            // event time in the machine's zone.
            DateTime itemTimeStampUTC = alarm.EventHeader.Timestamp;
            DateTime itemTimeStampLocal = itemTimeStampUTC.ToLocalTime();

            // When RuleList is null the null-conditional gives null, null > 0 is false, and
            // Definition becomes an empty string, as it does for an empty list.
            string currentRuleName = alarm.RuleList?.Count > 0 ? alarm.RuleList[0].Name : "";

            return new AlarmRowDataModel()
            {
                Selected = false,
                Source = alarm.EventHeader.Source.Name,
                Date = $"{itemTimeStampLocal.ToShortDateString()} {itemTimeStampLocal.ToShortTimeString()}",
                Message = alarm.EventHeader.Message,
                Priority = alarm.EventHeader.PriorityName,
                StateLevel = alarm.State,
                StateName = alarm.StateName,
                Definition = currentRuleName,
                Alarm = alarm
            };
        }

        /// <summary>
        /// New alarms arrive through AlarmIndication to CreatedAlarm and changes through
        /// AlarmChangedIndication to ChangedAlarm2, from all endpoint types.
        /// </summary>
        private void SetCommunication()
        {
            if (_changeAlarmFilter == null)
            {
                _changeAlarmFilter = _messageCommunication.RegisterCommunicationFilter(ChangedAlarm2,
                    new CommunicationIdFilter(MessageId.Communication.AlarmChangedIndication), null, EndPointType.All);
            }
            if (_alarmFilter == null)
            {
                _alarmFilter = _messageCommunication.RegisterCommunicationFilter(CreatedAlarm,
                    new CommunicationIdFilter(MessageId.Communication.AlarmIndication), null, EndPointType.All);
            }
        }

        private object CreatedAlarm(Message message, FQID destination, FQID sender)
        {
            // Message callbacks arrive off the UI thread; Invoke blocks the caller until the UI
            // thread has handled the alarm, unlike the BeginInvoke in ChangedAlarm2.
            if (InvokeRequired)
            {
                Invoke(new MessageReceiver(CreatedAlarm), new object[] { message, destination, sender });
                return null;
            }
            Alarm _alarm = message.Data as Alarm;
            if (_alarm == null)
                return null;
            _allAlarms.Add(_alarm);

            // Without a filter the whole grid is rebound and regrouped from _allAlarms, new alarm
            // included.
            if (!_filtered)
            {
                var bindingList = GetAlarmGroupedModel(_allAlarms);
                FormatGroupingSource();
                return null;
            }

            // In a filtered view the new row is added only when the current view already holds at
            // least one row in state New; otherwise it stays only in _allAlarms.
            var groupingSource = alarmDataGrid.DataSource as GroupingSource;
            if (groupingSource == null)
                return null;

            var bindingSource = groupingSource.List as BindingList<AlarmRowDataModel>;

            var hasChildRows = false;

            if (bindingSource != null)
            {
                hasChildRows = bindingSource.Any(x => x.StateLevel == (int)FilterType.New);
            }

            if (!hasChildRows)
                return null;

            string currentRuleName = _alarm.RuleList?.Count > 0 ? _alarm.RuleList[0].Name : "";

            DateTime itemTimeStampUTC = _alarm.EventHeader.Timestamp;
            DateTime itemTimeStampLocal = itemTimeStampUTC.ToLocalTime();

            var index = groupingSource.Add(new AlarmRowDataModel()
            {
                Selected = false,
                Source = _alarm.EventHeader.Source.Name,
                Date = $"{itemTimeStampLocal.ToShortDateString()} {itemTimeStampLocal.ToShortTimeString()}",
                Message = _alarm.EventHeader.Message,
                Priority = _alarm.EventHeader.PriorityName,
                StateLevel = _alarm.State,
                StateName = _alarm.StateName,
                Definition = currentRuleName,
                Alarm = _alarm
            });

            // Counts the grouping source list, which now includes the row just added.
            _alarmsLabel.Text = $"Total Alarms: {groupingSource.List.Count}";
            ShowAlarmsAlert(_alarm);

            return null;
        }

        private object ChangedAlarm2(Message message, FQID destination, FQID sender)
        {
            if (InvokeRequired)
            {
                // BeginInvoke posts the call and returns at once, so the messaging thread is not
                // held.
                BeginInvoke(new MessageReceiver(ChangedAlarm2), new object[] { message, destination, sender });
                return null;
            }
            try
            {
                var alarm = message.Data as ChangedAlarmData;

                if (alarm == null)
                    return null;

                Logger.InfoFormat("ID {0}", alarm.AlarmId);

                // Only the ChangedProperties hint leads to an update; other hints are logged by id
                // and ignored.
                if (alarm.ChangeHint == "ChangedProperties")
                {
                    UpdateAlarm(alarm.AlarmId);
                }

            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }

            return null;
        }

        private void UpdateAlarm(Guid alarmId)
        {
            // Unfiltered: the stored alarm is replaced by a fresh server copy, which moves it to
            // the end of _allAlarms, and the whole grid is rebound.
            if (!_filtered)
            {
                var currentAlarm = _allAlarms.FirstOrDefault(x => x.EventHeader.ID == alarmId);
                if (currentAlarm != null)
                {
                    var newAlarm = _alarmClient.Get(alarmId);
                    _allAlarms.Remove(currentAlarm);
                    _allAlarms.Add(newAlarm);

                    //update binding list
                    var bindingGroupList = GetAlarmGroupedModel(_allAlarms);
                    alarmDataGrid.Refresh();

                    ShowAlarmsAlert(currentAlarm);
                }
                return;
            }

            // Filtered: the matching row model is patched in place, so the view keeps its subset;
            // alarms not in the current view are not touched.
            var dataSource = alarmDataGrid.DataSource as GroupingSource;
            if (dataSource != null)
            {
                var bindingSource = dataSource.List as BindingList<AlarmRowDataModel>;
                if (bindingSource != null)
                {
                    var currentAlarm = bindingSource.FirstOrDefault(x => x.Alarm.EventHeader.ID.Equals(alarmId));

                    if (currentAlarm != null)
                    {
                        var newAlarm = _alarmClient.Get(alarmId);
                        currentAlarm.Priority = newAlarm.EventHeader.Priority.ToString();
                        currentAlarm.StateLevel = newAlarm.State;
                        currentAlarm.StateName = newAlarm.StateName;
                        currentAlarm.Alarm = newAlarm;

                        alarmDataGrid.Update();

                        // Keeps _allAlarms in step so later filters and searches see the new
                        // state.
                        var old = _allAlarms.FirstOrDefault(x => x.EventHeader.ID.Equals(alarmId));
                        _allAlarms.Remove(old);
                        _allAlarms.Add(newAlarm);
                        Logger.InfoFormat("Updated Alarm: {0}", alarmId);
                        alarmDataGrid.Refresh();
                        ShowAlarmsAlert(newAlarm);
                    }
                }
            }
        }

        private void ShowAlarmsAlert(Alarm alarm)
        {
        }

        private void newFilterButton_Click(object sender, EventArgs e)
        {
            FilterStates(FilterType.New);
        }

        private void inProgressFilterButton_Click(object sender, EventArgs e)
        {
            FilterStates(FilterType.InProgress);
        }

        private void onHoldFilterButton_Click(object sender, EventArgs e)
        {
            FilterStates(FilterType.OnHold);
        }

        private void closedFilterButton_Click(object sender, EventArgs e)
        {
            FilterStates(FilterType.Closed);
        }

        /// <summary>
        /// Maps the filter type to its button. Clicking New once filters to state 1; clicking New
        /// again right after finds _selectedItem equal to the button and shows all alarms.
        /// </summary>
        private void FilterStates(FilterType type)
        {
            NavigationMenuItem navigationButton = null;
            switch (type)
            {
                case FilterType.New:
                    navigationButton = newFilterButton;
                    break;
                case FilterType.InProgress:
                    navigationButton = inProgressFilterButton;
                    break;
                case FilterType.OnHold:
                    navigationButton = onHoldFilterButton;
                    break;
                case FilterType.Closed:
                    navigationButton = closedFilterButton;
                    break;
            }

            var toggle = _selectedItem == navigationButton;
            //remove any highlight on the previously selected button
            ResetStateFilter(_selectedItem);
            _selectedItem = navigationButton;
            if (toggle)
            {
                FilterAll();
            }
            else
            {
                FilterAlarmsByType((int)type);
            }
        }

        /// <summary>
        /// Null is allowed for the case where no filter button has been picked yet.
        /// </summary>
        private void ResetStateFilter(NavigationMenuItem item)
        {
            if (item == null)
                return;
            item.BackColor = Color.Transparent;
        }
        private void FilterAlarmsByType(int type)
        {
            // All (0) shows every alarm; any other code is compared with Alarm.State, so OnHold
            // keeps alarms whose State is 9.
            if (type == 0)
            {
                FilterAll();
                return;
            }
            var alarms = _allAlarms.Where(x => x.State == type).ToList();
            var bindingModelFiltered = GetAlarmGroupedModel(alarms);
            FormatGroupingSource();
            // Set after the rebind so live messages from now on patch the filtered view.
            _filtered = true;
        }

        /// <summary>
        /// Clears _filtered first, then rebinds every alarm from _allAlarms and resets the total
        /// label to the full count.
        /// </summary>
        private void FilterAll()
        {
            _filtered = false;
            alarmDataGrid.DataSource = FormatBindingData(_allAlarms);
            alarmDataGrid.Update();
        }

        private void expandRows_Click(object sender, EventArgs e)
        {
            _grouper.ExpandAll();
            alarmDataGrid.Update();
        }

        private void collapseRows_Click(object sender, EventArgs e)
        {
            _grouper.CollapseAll();
            alarmDataGrid.Update();
        }

        private void searchInput_Click(object sender, EventArgs e)
        {
            //reset type filters
            ResetStateFilter(_selectedItem);

            // Lower-cased once; an empty or null value resets to all alarms.
            var searchValue = searchInput.SearchValue?.ToLower();

            if (string.IsNullOrEmpty(searchValue))
            {
                FilterAll();
                return;
            }

            // Matches a state name equal to the term ignoring case, a message or name containing
            // it, or a priority name equal to the lower-cased term, which is case-sensitive:
            // "high" matches a priority "high" but not "High".
            var alarms = _allAlarms.Where(x =>
                x.StateName.ToLower().Equals(searchValue, StringComparison.InvariantCultureIgnoreCase) ||
                x.EventHeader.Message.ToLower().Contains(searchValue) ||
                x.EventHeader.Name.ToLower().Contains(searchValue) ||
                x.EventHeader.PriorityName.Equals(searchValue)
                ).ToList();

            var bindingModelFiltered = GetAlarmGroupedModel(alarms);
            alarmDataGrid.Update();
            // Expands on the existing grouper so every match is visible.
            _grouper.ExpandAll();
            _filtered = true;
        }

        private void acquireButton_Click(object sender, EventArgs e)
        {
            // Acquire sends state InProgress (4) with an empty message.
            UpdateSelectedRows("", (int)FilterType.InProgress);
        }

        private void escalateButton_Click(object sender, EventArgs e)
        {
            // Escalate sends state Closed (11) with the message "Escalate".
            UpdateSelectedRows("Escalate", (int)FilterType.Closed);
        }

        private void snoozeButton_Click(object sender, EventArgs e)
        {
            // Snooze sends state OnHold (9) with the message "Snooze".
            UpdateSelectedRows("Snooze", (int)FilterType.OnHold);
        }

        private void UpdateSelectedRows(string updateMessage, int alarmState)
        {
            // Uses the Selected flags of the rows in the current view rather than _checkedItems.
            var bindingSource = (alarmDataGrid.DataSource as GroupingSource).List as BindingList<AlarmRowDataModel>;
            if (bindingSource == null)
                return;

            var selectedRows = bindingSource.Where(x => x.Selected == true).ToList();

            if (selectedRows.Count == 0)
                return;

            this.Cursor = Cursors.WaitCursor;

            // Each alarm is updated through the client of its own source server; a failure is
            // logged and the loop goes on with the rest.
            foreach (var row in selectedRows)
            {
                try
                {
                    Alarm currentAlarm = row.Alarm;
                    GetAlarmClient(currentAlarm.EventHeader.Source.FQID).UpdateAlarm(currentAlarm.EventHeader.ID, updateMessage, alarmState, 1, System.DateTime.UtcNow, "");
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex);
                }

            }
            // A forced reload then shows the states as the server now reports them and clears the
            // checked set.
            UpdateSelected();
            this.Cursor = Cursors.Default;
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // Clears the checked set and forces a full fetch even though a load has run before.
            UpdateSelected();
        }

        private void markAllRead_Click(object sender, EventArgs e)
        {
            // Clearing first raises CollectionChanged, which hides the counter and actions before
            // the rows are unticked.
            ClearSelection();
            SetRowsSelected(false);
        }

        private void selectAll_Click(object sender, EventArgs e)
        {
            ClearSelection();
            SetRowsSelected(true);
        }

        /// <summary>
        /// Skips group header rows. Only ticking adds to _checkedItems; unticking depends on the
        /// caller clearing it first, which also keeps the set free of duplicates. Each Add raises
        /// CollectionChanged.
        /// </summary>
        private void SetRowsSelected(bool selected)
        {
            foreach (DataGridViewRow row in alarmDataGrid.Rows)
            {
                if (row.DataBoundItem is GroupRow)
                    continue;

                var selectedItem = row.DataBoundItem as AlarmRowDataModel;
                selectedItem.Selected = selected;
                if (selected)
                    _checkedItems.Add(selectedItem);
            }
            alarmDataGrid.Refresh();
        }

        private void ClearSelection()
        {
            _checkedItems.Clear();
        }

        private void UpdateSelected()
        {
            ClearSelection();
            LoadAlarms(true);
        }

        private void alarmDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row.
            if (e.RowIndex < 0)
                return;

            DataGridViewRow row = alarmDataGrid.Rows[e.RowIndex];

            // Only the checkbox column of alarm rows is handled; group header rows and other
            // columns are ignored.
            if (row.DataBoundItem is GroupRow || e.ColumnIndex > 0)
                return;

            var currentRowData = row.DataBoundItem as AlarmRowDataModel;

            var selectCell = row.Cells[0] as DataGridViewCheckBoxCell;
            if (selectCell != null)
            {
                // The code treats the cell value as the state before this click and stores its
                // negation on the model.
                currentRowData.Selected = !bool.Parse(selectCell.Value.ToString());
            }

            UpdateRowSelection(currentRowData, currentRowData.Selected);
        }

        /// <summary>
        /// Adds or removes only when membership differs from the wanted state, so _checkedItems
        /// never holds a model twice.
        /// </summary>
        private void UpdateRowSelection(AlarmRowDataModel alarmRowDataModel, bool selected)
        {
            bool contains = _checkedItems.Contains(alarmRowDataModel);

            if (contains && !selected)
            {
                bool removed = _checkedItems.Remove(alarmRowDataModel);
                return;
            }

            if (!contains && selected)
            {
                _checkedItems.Add(alarmRowDataModel);
                return;
            }
        }

        /// <summary>
        /// Runs on a worker thread. The first load starts message communication for the master site
        /// and creates the client manager; later loads reuse them. It asks for up to 1000 alarm
        /// lines sorted by timestamp, newest first.
        /// </summary>
        private void WorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!_getAlarmsRunning)
                {
                    MessageCommunicationManager.Start(EnvironmentManager.Instance.MasterSite.ServerId);
                    _messageCommunication = MessageCommunicationManager.Get(EnvironmentManager.Instance.MasterSite.ServerId);
                    _alarmClientManager = new AlarmClientManager();
                }

                _alarmClient = _alarmClientManager.GetAlarmClient(EnvironmentManager.Instance.MasterSite.ServerId);
                Unsubscribe();

                var filter = new AlarmFilter
                {
                    Orders = new[] { new OrderBy { Order = Order.Descending, Target = Target.Timestamp } }
                };
                AlarmLine[] alarmLines = _alarmClient.GetAlarmLines(0, 1000, filter);
                _alarmLines = alarmLines.ToList();
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                // Rethrowing hands the exception to BackgroundWorker; the completion handler
                // judges success by whether _alarmLines is set.
                throw;
            }
        }

        private void WorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Null means no fetch has ever filled the lines, so an error is shown and the grid is
            // left as it is.
            if (_alarmLines == null)
            {
                LoadingHelper.HideLoadingDialog(this, true);
                var dialogResult = ManagementToolbox.Extensions.Notification.ShowDialog(this,
                                                                     "Error",
                                                                     "Could not open Alarm Management. Please try again.",
                                                                     Enum.NotificationType.MessageError);
                return;
            }

            SetAlarmLines(_alarmLines);
            // Set only after a successful bind, so later LoadAlarms calls need the reload flag and
            // WorkerOnDoWork reuses the existing connection.
            _getAlarmsRunning = true;
            Logger.InfoFormat("Get alarms completed: {0}", DateTime.Now);
            LoadingHelper.HideLoadingDialog(this, true);
        }

        /// <summary>
        /// The numbers are the state codes compared with Alarm.State and StateLevel when filtering
        /// and sent to the server by the action buttons.
        /// </summary>
        public enum FilterType
        {
            All = 0,
            New = 1,
            InProgress = 4,
            OnHold = 9,
            Closed = 11
        }
    }
}
