/*
 * Runs maintenance actions on the device tree of this control: refreshing hardware status,
 * switching recording-server HTTPS certificates, renaming devices, updating camera IP addresses,
 * resetting server passwords, refreshing datasheet files and applying server and device settings.
 * The longer actions share one pattern: set TaskName and signal TaskWorker, run the provider call
 * on a BackgroundWorker whose progress text feeds the loading dialog, then in RunWorkerCompleted
 * update tree nodes, show a result dialog when failed entries come back, and show a success
 * notification. After an update, tree nodes are found again by matching node Name against the
 * result Id, so node names act as the lookup key. Fields such as _isSelectAll, _provider and the
 * device list cache file are shared across these methods, and some completion handlers reset
 * _isSelectAll to false after reading it.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using ManagementToolbox.Components;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Views;
using Telerik.WinControls.UI;
using VideoOS.Platform.ConfigurationItems;
using TaltaVo.Models;

namespace ManagementToolbox.Controls.App
{
    public partial class HardwareListing : UserControl
    {
        #region Initialize

        /// <summary>
        /// Reduces device models to their distinct hardware ids, so a camera list with five devices
        /// on two hardware units produces two ids, before handing off to the string overload.
        /// </summary>
        private void CompareHardwareListAndUpdateStatus(IEnumerable<TaltaVo.Models.DeviceModel> deviceModels) {
            // A null list ends the call with no status work and no task started.
            if (deviceModels == null) return;
            var deviceIds = deviceModels.Select(x => x.HardwareId).Distinct();
            CompareHardwareListAndUpdateStatus(deviceIds);
        }

        private void CompareHardwareListAndUpdateStatus(IEnumerable<string> devices) {
            // The hardware comparison runs on the calling thread, and its result is passed on with
            // both flags set to false.
            var dataResult = TaskManagementToolbox.Hardware.CompareHardwareList(devices);
            UpdateHardwareStatus(dataResult, false, false);
        }

        private void UpdateHardwareStatus() {
            // With no argument, every recording server node is refreshed, which is how the
            // certificate and password handlers re-read status after a change.
            var recordServers = GetAllRecordingServerNodes();
            UpdateHardwareStatus(recordServers);
        }

        private void UpdateHardwareStatus(IEnumerable<CustomRadTreeNode> nodes, bool backupServerOnly = false) {
            // Nodes are expanded into recording server and hardware pairs first; the overload
            // below only looks at that list, not at the tree.
            var results = GetHardwareNodeAndParentNode(nodes);
            UpdateHardwareStatus(results, backupServerOnly);
        }

        private void UpdateHardwareStatus(List<KeyValuePair<RecordingServer, object>> results, bool backupServerOnly = false) {
            // A null or empty list skips the worker entirely and only hides the backup-server
            // progress bar, so callers may pass an empty selection.
            if (results != null && results.Count > 0) {
                // The task name is singular for one pair and otherwise carries the count, for
                // example 4 pairs gives the plural text formatted with 4.
                if (results.Count == 1) TaskName = Resources.TaskRetrievingDataFromDevice;
                else TaskName = string.Format(Resources.TaskRetrievingDataFromDevices, results.Count);
                if (backupServerOnly) TaskName += " (" + Resources.LabelBackupServers + ")";

                // Backup-only refreshes are recorded as a Default task, so they do not register as
                // a hardware-status update in the task log.
                TaskWorker.RunTaskEvent(TaskName, backupServerOnly ? TaskType.Default : TaskType.UpdateHardwareStatus);
                TaskWorker.TaskCompleteEvent();
                // True when TaskWorker.LastRun is at least ten seconds in the past; for a LastRun
                // 15 seconds ago it is true, for 5 seconds ago false. The flag is captured here,
                // before the worker starts, and passed to the provider.
                bool updatedNow = TaskWorker.LastRun <= DateTime.Now.AddSeconds(-10);
                // A fresh worker is created per call, so overlapping refreshes each get their own
                // worker and share the same progress and completion handlers.
                var backgroundWorker1 = new BackgroundWorker();
                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.ProgressChanged += CbeeHardware_ProgressChanged;
                backgroundWorker1.DoWork += delegate (object sender, DoWorkEventArgs e)
                {
                    // Runs on a thread-pool thread; the worker itself is passed in so the provider
                    // can report progress through it.
                    e.Result = _provider.Hardware.UpdateHardwareStatus(backgroundWorker1, results, updatedNow);
                };
                backgroundWorker1.RunWorkerCompleted += CbeeHardware_RunWorkerCompleted;
                backgroundWorker1.RunWorkerAsync();
            }
            else {
                HideBackupServerProgressBar();
            }
        }

        private void UpdateServerCertificateStatus(IEnumerable<CustomRadTreeNode> nodes, bool httpsEnabled) {
            // Only servers whose current HttpsEnabled differs from the requested state become
            // update rows, so servers already in the target state are left out of the request and
            // out of the log.
            var results = nodes.Where(x => x.HttpsEnabled != httpsEnabled).Select(x => new SettingUpdateRowModel(
                x.RecordServer.Id,
                x.Name,
                x.IpAddress,
                x.RecordServer.ServiceAccount,
                Resource.EnumDescription(TargetUpdateType.ServerCertificate),
                httpsEnabled.ToString()
                )).ToList();

            // The task is announced before the worker starts, so it shows in the task list even
            // when the update later fails.
            TaskName = string.Format(Resources.TaskResetUpdateSettings, Resource.EnumDescription(TargetUpdateType.ServerCertificate));
            TaskWorker.RunTaskEvent(TaskName, TaskType.UpdateHttpsSetting);
            TaskWorker.TaskCompleteEvent();

            var updateHttpsWorker = new BackgroundWorker();
            updateHttpsWorker.WorkerReportsProgress = true;
            updateHttpsWorker.ProgressChanged += delegate (object sender, ProgressChangedEventArgs e)
            {
                // UserState must be non-null here, since ToString is called on it for every
                // progress report.
                LoadingHelper.UpdateLoadingStatus(this, e.UserState.ToString());
            };

            updateHttpsWorker.DoWork += delegate (object sender, DoWorkEventArgs e)
            {
                e.Result = _provider.Hardware.UpdateHttpsStatus(results, httpsEnabled, updateHttpsWorker);
            };
            updateHttpsWorker.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
            {
                // These two flags start true so that a cancelled or empty result still hides the
                // loading dialog and refreshes every server.
                bool forceHideLoading = true;
                bool refreshAllRecordingServerNodes = true;
                int totalComplete = 0;
                // Result can be null if the task is cancelled
                if ((e?.Result is ResultModel result))
                {
                    totalComplete = result.TotalComplete;
                    // Entries in Results are the ones shown in the failure dialog; when any exist,
                    // only rows whose Id is absent from them are logged as changed.
                    if (result.Results.Any())
                    {
                        forceHideLoading = false;
                        // The server list is refreshed again below only if at least one server
                        // completed; for example 0 of 3 completing skips the second refresh and
                        // the success notification.
                        refreshAllRecordingServerNodes = totalComplete > 0;
                        // Each update row is kept if no result entry has the same Id, so a row
                        // reported in Results is not written to the status log.
                        WriteStatusLog3(results.Where(x => !result.Results.Any(z => z.Id.Equals(x.Id))), httpsEnabled);
                        result.Message = string.Format(Resources.MessageUpdateSettingsWithFailed, result.TotalFailed);
                        result.ExportFileName = "FailedUpdate_Settings_";
                        // Status is refreshed before the dialog so the tree reflects partial
                        // success while the user reads the failures.
                        UpdateHardwareStatus();
                        LoadingHelper.HideLoadingDialog(this, true);
                        var resultDialogResult = result.ShowResultDialog(this);
                    }
                    else
                    {
                        // With a result but no entries, every requested row is logged as changed.
                        WriteStatusLog3(results, httpsEnabled);
                    }
                }
                else
                {
                    // A null result, as when the worker is cancelled, also logs every requested
                    // row.
                    WriteStatusLog3(results, httpsEnabled);
                }

                // Clearing the listing checkboxes runs in every case, after the log write and
                // before the notification.
                UpdateDeviceListingCheckBox(null, null);

                if (forceHideLoading)
                {
                    LoadingHelper.HideLoadingDialog(this, true);
                }

                if (refreshAllRecordingServerNodes)
                {
                    UpdateHardwareStatus();
                    HideLoadingIcon();
                    // Give UI a chance to update
                    Task.Delay(20).Wait();
                    // When the whole tree was selected the expected total is taken as 1 rather
                    // than the node count.
                    var totalSelection = _isSelectAll ? 1 : nodes.Count();
                    string target = httpsEnabled ? Resources.LabelServerHttpsUpdateDialogState : Resources.LabelServerHttpsUpdateDialogReset;
                    // If fewer servers completed than were selected, both numbers go into the
                    // message; for 3 complete out of 5 selected, TotalXNewY is formatted with 3
                    // and 5, otherwise only the complete count is shown.
                    string totalOldNew = totalSelection > totalComplete ? string.Format(Resources.TotalXNewY, totalComplete, totalSelection) : totalComplete.ToString();
                    string message = string.Format(Resources.MessageResetUpdateCompleteXServersX, target, totalOldNew);
                    ShowInformationNotification(message, string.Empty, NotificationType.MessageSuccess);
                }

                // Reset value
                _isSelectAll = false;
            };
            updateHttpsWorker.RunWorkerAsync();
        }
        #endregion

        #region Rename Events
        private void RenameDevices() {
            // The selection is read on the UI thread before the worker starts; the worker only
            // sees this captured value.
            var devices = GetSelectedDevices();
            List<KeyValuePair<VideoOS.Platform.ConfigurationItems.Hardware, object>> renameResult = null;
            var backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.ProgressChanged += delegate (object sender, ProgressChangedEventArgs e)
            {
                LoadingHelper.UpdateLoadingStatus(this, e.UserState.ToString());
            };
            backgroundWorker1.DoWork += delegate (object sender, DoWorkEventArgs e)
            {
                // Any exception is logged and swallowed, leaving e.Result null; the completion
                // handler then passes a null list to the rename form.
                try {
                    e.Result = _provider.Hardware.GetHardwareDevices(devices.ToList(), backgroundWorker1);
                }
                catch (Exception ex) {
                    Logger.Fatal(ex);
                }
            };
            backgroundWorker1.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
            {
                // A direct cast, so a result of another type would throw here on the UI thread.
                renameResult = (List<KeyValuePair<VideoOS.Platform.ConfigurationItems.Hardware, object>>)e.Result;
                var form = new RenameForm();
                form.Initialize(_configuration, _provider.Rename, RenameType.Device, renameResult);
                switch (form.ShowDialog(this)) {
                    case DialogResult.OK:
                        Cursor = Cursors.WaitCursor;
                        // The count is read before the tree is updated and drives both whether a
                        // notification appears and its plural wording.
                        int totalUpdated = form.UpdatedDataModels.Count;
                        UpdateRenamedDevices(form.UpdatedDataModels);
                        if (totalUpdated > 0) {
                            TaskWorker.TaskCompleteEvent();
                            HideLoadingIcon();
                            // The cache file is saved only when at least one device was renamed.
                            SaveDeviceListCacheFile();
                            // Give UI a chance to update
                            Task.Delay(20).Wait();

                            // For exactly one renamed device the noun suffix is empty and the
                            // singular verb form is used; any other count, including zero, takes
                            // the plural forms.
                            string s1 = totalUpdated != 1 ? Resources.LabelsSuffixPlural : "";
                            string s2 = totalUpdated != 1 ? Resources.LabelsSuffixVerbPlural : Resources.LabelsSuffixVerbSingular;
                            string message = string.Format(Resources.MessageRenameCompleteWithInfo, totalUpdated, s1, s2);
                            ShowInformationNotification(message, string.Empty, NotificationType.MessageSuccess);
                        }
                        Cursor = Cursors.Default;
                        break;
                    default:
                        // Cancelling the rename form clears select-all and returns selection and
                        // focus to the root node.
                        _isSelectAll = false;
                        _deviceView.SelectedNode = _rootNode;
                        _deviceView.Focus();
                        break;
                }
            };
            backgroundWorker1.RunWorkerAsync();
        }
        #endregion

        #region Rename Methods
        private void UpdateRenamedDevices(List<RenameRowResult> renamedRow) {
            foreach (var row in renamedRow) {
                // Nodes are matched by Name against the row Id, ignoring case, and only the first
                // match is renamed. The full hardware node list is rebuilt for every row.
                var findHardwareNode = GetAllHardwareNodes().Where(h => h.Name.Equals(row.Id, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (findHardwareNode != null) {
                    findHardwareNode.Name = row.UpdatedName;
                }
            }
        }
        #endregion

        #region Update IP Address Events
        private void UpdateDeviceIpAddress(IEnumerable<IpAddressRowModel> updateRows) {
            // A null list does nothing, so neither the log nor the cache file is written.
            if (updateRows == null) return;
            // Write Log File
            WriteDeviceIpAddressLog(updateRows.ToList());
            foreach (var row in updateRows) {
                // Every camera with an exactly equal MAC address string gets the new IP, so two
                // cameras sharing a MAC are both updated; matching is case-sensitive, so
                // differently cased MAC text will not match.
                GetAllCameras().Where(x => x.MacAddress.Equals(row.MacAddress)).ToList().ForEach(node => node.IpAddress = row.UpdatedIpAddress);
            }
            // The cache file is saved after all rows are applied, once per call.
            SaveDeviceListCacheFile();
        }
        #endregion

        #region Reset Server Password
        void ResetServerPassword() {
            var form = new ResetServerPasswordForm();
            // The form receives this control's icon, font and the hardware provider, and builds
            // the request list itself.
            form.Initialize(this.Icon.ToBitmap(), this.Font.ToFont(), _provider.Hardware);
            switch (form.ShowDialog(this)) {
                case DialogResult.OK:
                    // Nothing happens unless the form was confirmed and returned at least one row.
                    if (form.UpdatedFinalResultModels != null && form.UpdatedFinalResultModels.Results.Count > 0) {
                        // The requested total is taken from the form's TotalComplete and also
                        // serves as the starting complete count, so an empty or cancelled worker
                        // result counts as full success.
                        int totalRequest = form.UpdatedFinalResultModels.TotalComplete;
                        int totalComplete = totalRequest;

                        TaskName = string.Format(Resources.TaskResetUpdateSettings, Resources.LabelsResetServerPassword);
                        TaskWorker.RunTaskEvent(TaskName, TaskType.ResetServerPassword);
                        TaskWorker.TaskCompleteEvent();

                        // Send Update Command
                        var backgroundWorker1 = new BackgroundWorker();
                        backgroundWorker1.WorkerReportsProgress = true;
                        backgroundWorker1.ProgressChanged += delegate (object sender, ProgressChangedEventArgs e)
                        {
                            LoadingHelper.UpdateLoadingStatus(this, e.UserState.ToString());
                        };
                        backgroundWorker1.DoWork += delegate (object sender, DoWorkEventArgs e)
                        {
                            e.Result = _provider.Hardware.ProcessResetServerPasswordRequest(form.UpdatedFinalResultModels, backgroundWorker1);
                        };
                        backgroundWorker1.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
                        {
                            // Result can be null if the task is canceled
                            if (e != null && e.Result is ResultModel result) {
                                totalComplete = result.TotalComplete;
                                // Failed entries lead to a status refresh and a result dialog
                                // exported under the settings prefix.
                                if (result.Results.Any()) {
                                    result.Message = string.Format(Resources.MessagePasswordSettingsWithFailed, result.TotalFailed);
                                    result.ExportFileName = "FailedUpdate_Settings_";
                                    UpdateHardwareStatus();
                                    LoadingHelper.HideLoadingDialog(this, true);
                                    result.ShowResultDialog(this);
                                }
                            }
                            // Reset Checkbox Status
                            UpdateDeviceListingCheckBox(null, null);

                            HideLoadingIcon();
                            // Give UI a chance to update
                            Task.Delay(20).Wait();
                            
                            // When fewer than requested completed, the message shows both numbers,
                            // for example 5 requested and 3 complete; otherwise a single count
                            // with a plural suffix for any count other than 1.
                            if (totalRequest > totalComplete) {
                                string message = string.Format(Resources.MessagePasswordUpdateCompleteY2, totalRequest, totalComplete);
                                ShowInformationNotification(message, string.Empty, NotificationType.MessageSuccess);
                            }
                            else {
                                string s1 = totalComplete != 1 ? Resources.LabelsSuffixPlural : "";
                                string message = string.Format(Resources.MessagePasswordUpdateCompleteY, totalComplete, s1);
                                ShowInformationNotification(message, string.Empty, NotificationType.MessageSuccess);
                            }
                        };
                        backgroundWorker1.RunWorkerAsync();
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Update All Datasheets
        private void UpdateDatasheet(string datasheetsDirPath, bool checkIfExist) {
            // Collects keys whose file was confirmed present after copying.
            var copiedList = new List<string>();

            // Layout is suspended for the whole method and resumed at the end on every path that
            // returns normally.
            this.SuspendLayout();
            // Clear directory
            if (Directory.Exists(datasheetsDirPath)) {
                // Delete other file that don't match
                var datasheets = _datasheets.Select(x => x.Value.Path).ToArray();
                int userDefineFiles = 0;
                // Counts datasheet entries that have no matching file in the directory. For 10
                // entries with 3 missing and 12 files present, this gives 3.
                for (int i = datasheets.Length - 1; i >= 0; i--) {
                    var files = Directory.GetFiles(datasheetsDirPath, datasheets[i]);
                    if (files != null && files.Length == 0) {
                        userDefineFiles += 1;
                    }
                }

                // Copy over if outdate
                int oldFiles = Directory.GetFiles(datasheetsDirPath).Length - userDefineFiles;
                int updateFiles = _datasheets.Count();

                // Equal counts mean the folder is taken as current and nothing is copied or shown.
                if (oldFiles != updateFiles) {
                    string message = string.Format(Resources.MessageDatabaseAlreadyExists, oldFiles, updateFiles);
                    var messageDialog = new MessageForm();
                    messageDialog.Initialize(TaltaVo.Models.MessageType.YesNo, Resources.LabelConfirmation, message, this.Font.ToFont());
                    // Yes - Update
                    if (messageDialog.ShowDialog(this) == DialogResult.Yes) {
                        int totalRequest = _datasheets.Count();
                        int totalComplete = totalRequest;
                        foreach (var key in _datasheets.Keys) {
                            var value = _datasheets[key];
                            string filePath = datasheetsDirPath + "\\" + value.Path;
                            var files = Directory.GetFiles(datasheetsDirPath, value.Path);
                            // DefaultIfEmpty yields a single null when no file matches, so an
                            // entry with no file on disk still gets one copy attempt without a
                            // delete.
                            foreach (var file in files.DefaultIfEmpty()) {
                                try {
                                    // With several matching files the delete-and-copy step runs
                                    // once per match, writing the same target path each time.
                                    if (file != null) File.Delete(file);
                                    CopyFileFromResource(key, filePath);
                                    // Confirm file was copied over
                                    if (File.Exists(filePath)) {
                                        copiedList.Add(key);
                                        Logger.Debug($"Update Device Datasheet: {value.Path}");
                                    }
                                }
                                catch (Exception) {
                                    // Skip file copy
                                    Logger.Warn($"Failed to update device datasheet: {filePath}");
                                    // Each caught failure lowers the complete count by one, and
                                    // the loop moves on to the next matching file.
                                    totalComplete -= 1;
                                    continue;
                                }
                            }
                        }
                        // Show notification
                        if (totalRequest > 0) {
                            // For 10 requested and 8 complete the toast shows 8/10; with no
                            // failures it shows only the count.
                            string totalMessage = (totalRequest > totalComplete) ? $"{totalComplete}/{totalRequest}" : totalComplete.ToString();
                            ShowToast(string.Format(Resources.MessageDatabaseUpdateWithValues, totalMessage), string.Empty, NotificationType.MessageSuccess);
                        }
                    }
                    else if (oldFiles == 0) {
                        int totalRequest = _datasheets.Count();
                        int totalComplete = totalRequest;
                        foreach (var key in _datasheets.Keys) {
                            var value = _datasheets[key];
                            string filePath = datasheetsDirPath + "\\" + value.Path;
                            try {
                                CopyFileFromResource(key, filePath);
                                // Confirm file was copied over
                                if (File.Exists(filePath)) {
                                    copiedList.Add(key);
                                    Logger.Debug($"Update Device Datasheet: {value.Path}");
                                }
                            }
                            catch (Exception) {
                                // Skip file copy
                                Logger.Warn($"Failed to update device datasheet: {filePath}");
                                // A failed copy is logged and counted, and the loop carries on
                                // with the next entry.
                                totalComplete -= 1;
                            }
                        }
                        // Show notification
                        if (totalRequest > 0) {
                            string totalMessage = (totalRequest > totalComplete) ? $"{totalComplete}/{totalRequest}" : totalComplete.ToString();
                            ShowToast(string.Format(Resources.MessageDatabaseUpdateWithValues, totalMessage), string.Empty, NotificationType.MessageSuccess);
                        }
                    }
                }
            }
            this.ResumeLayout();
        }
        #endregion

        #region Update Adobe Flash Setting Events
        private void UpdateServerAdobeFlashSettings() {
            // The form is disposed when the block ends, after the result dialog has closed.
            using (var aboutDialog = new RecordingServerFlashForm()) {
                if (aboutDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    var updateRows = aboutDialog.UpdateRows;
                    var result = new ResultModel();
                    // Every row is entered as complete before the provider is called, so the
                    // result dialog lists the requested rows with a complete status.
                    var resultEntryModels = updateRows.Select(x => new ResultEntryModel(x.Id, x.Name, x.IpAddress, x.UpdatedFlashConfigPhpPortNumber, Resources.StatusComplete)).ToList();
                    result.Results.AddRange(resultEntryModels);
                    // TotalComplete is raised by the number of entries just added.
                    result.TotalComplete += result.TotalItems;
                    // The provider's own result is used only for the count in the message.
                    var finalResult = _provider.Hardware.UpdateServerHttpsConfiguration(updateRows);
                    // UpdatedCount and UpdateRows
                    foreach (var row in updateRows) {
                        // Nodes are matched by Name against the row Id, ignoring case under the
                        // current culture, and only the first match takes the new port.
                        var nodes = GetAllRecordingServerNodes();
                        string catchId = row.Id;
                        var findNode = nodes.Where(n => n.Name.Equals(catchId, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
                        if (findNode != null) {
                            findNode.FlashPhpPortNum = row.UpdatedFlashConfigPhpPortNumber;
                        }
                    }
                    // The change log is written from the locally built result, not from the
                    // provider result.
                    LogSettingValueChanges(result);
                    UpdateDeviceListingCheckBox(null, null);
                    // The count is joined to the resource text by string concatenation rather than
                    // formatting.
                    result.Message = finalResult.TotalComplete + Resources.MessageXServerSettingsUpdatedSuccessfully;
                    result.ExportFileName = "FailedUpdate_ServerSettings_";
                    result.ShowResultDialog(this);
                }
            }
        }
        #endregion

        #region Update Server Http Settings Events
        private void UpdateServerHttpSettings() {
            using (var aboutDialog = new RecordingServerFlashForm()) {
                // Initialize(true) is called before showing, which this HTTP-settings path adds
                // over the Flash path above.
                aboutDialog.Initialize(true);
                if (aboutDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    var updateRows = aboutDialog.UpdateRows;
                    var result = new ResultModel();
                    // Result entries carry UpdatedPortNumber, and the same value is written to
                    // each matched node's FlashPhpPortNum below.
                    var resultEntryModels = updateRows.Select(x => new ResultEntryModel(x.Id, x.Name, x.IpAddress, x.UpdatedPortNumber, Resources.StatusComplete)).ToList();
                    result.Results.AddRange(resultEntryModels);
                    result.TotalComplete += result.TotalItems;
                    var finalResult = _provider.Hardware.UpdateServerHttpsConfiguration(updateRows);
                    // UpdatedCount and UpdateRows
                    foreach (var row in updateRows) {
                        var nodes = GetAllRecordingServerNodes();
                        string catchId = row.Id;
                        var findNode = nodes.Where(n => n.Name.Equals(catchId, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
                        if (findNode != null) {
                            findNode.FlashPhpPortNum = row.UpdatedPortNumber;
                        }
                    }
                    LogSettingValueChanges(result);
                    UpdateDeviceListingCheckBox(null, null);
                    // The message is formatted with the provider's complete count, while the
                    // exported failure file uses the settings prefix.
                    result.Message = string.Format(Resources.MessageUpdateSettingsWithTotal, finalResult.TotalComplete);
                    result.ExportFileName = "FailedUpdate_Settings_";
                    result.ShowResultDialog(this);
                }
            }
        }
        #endregion

        #region Update Setting Events
        private void UpdateServerSettings()
        {
            var result = new ResultModel();
            bool hasError = false;
            // The parameterless provider call is made without a background worker, so it runs on
            // the calling thread.
            var finalResult = _provider.Hardware.UpdateServerSettings();
            if (finalResult != null && finalResult.Results.Count > 0)
            {
                // Check if we need to show results
                if (finalResult.Results.Any(x => x.Status != Resources.StatusComplete))
                {
                    // Send to results form
                    foreach (var resultRow in finalResult.Results.Where(x => x.Status != Resources.StatusComplete))
                    {
                        // Any failed row sets hasError, even one with no matching import row, so
                        // the dialog can open with fewer entries than failures.
                        hasError = true;
                        // Failed rows are joined to _impoterData by Id to recover the name, IP
                        // address and attempted value for the dialog.
                        var importRow = _impoterData.Where(ir => ir.Id.Equals(resultRow.Id)).FirstOrDefault();
                        if (importRow != null)
                        {
                            result.Results.Add(new ResultEntryModel(importRow.Id, importRow.Name, importRow.IpAddress, importRow.Value, resultRow.Status));
                        }
                    }
                }
            }
            UpdateDeviceListingCheckBox(null, null);
            // With errors the task is marked complete and the result dialog shown before the
            // loading dialog is hidden.
            if (hasError)
            {
                TaskWorker.TaskCompleteEvent();
                result.Message = string.Format(Resources.MessageUpdateSettingsWithFailed, result.TotalFailed);
                result.ExportFileName = "FailedUpdate_Settings_";
                result.ShowResultDialog(this);
                LoadingHelper.HideLoadingDialog(this, true);
            }
            else
            {
                LoadingHelper.HideLoadingDialog(this);
            }

            // The change log receives the provider result in every case, including when it is null
            // or empty.
            LogSettingValueChanges(finalResult);
        }

        private void UpdateSettings()
        {
            // Load Hardware Settings   
            var nodes = GetSelectedHardwareNodes();
            List<string> newHardwareIds = new List<string>();
            if (nodes != null)
            {
                newHardwareIds = nodes.Where(node => !_hardwareSettings.Any(x => x.HardwareId == node.Name)).Select(x => x.Name).ToList();
            }

            // Select-all or any unloaded hardware goes through the background load; otherwise the
            // settings form opens straight away with data already held.
            if (_isSelectAll || newHardwareIds != null && newHardwareIds.Count > 0)
            {
                LoadingHelper.ShowLoadingDialog(this, AppMessages.LoadingPleaseWait);
                BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                backgroundWorker1.DoWork += delegate (object sender, DoWorkEventArgs e)
                {
                    try
                    {
                        // Only the new ids are loaded, after which the form is given the refreshed
                        // settings and device models.
                        _provider.Data.LoadHardwareSettings(_configuration, newHardwareIds);
                        // Give UI a change to update
                        Task.Delay(500).Wait();
                        // Load DeviceSettingsForm
                        _deviceSettingsForm.InitializeData(_configuration, _provider.HardwareSettings, _deviceModels);
                    }
                    catch (Exception ex)
                    {
                        // A load failure is logged and the completion handler still opens the form
                        // with whatever data it has.
                        HardwareListing.Logger.Fatal(ex);
                    }
                };
                backgroundWorker1.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
                {
                    // Close Loading Dialog
                    LoadingHelper.HideLoadingDialog(this, true);
                    // Views are built after the background load, on the UI thread, just before the
                    // form is shown.
                    _deviceSettingsForm.InitializeViews();
                    bool hasChanges = false;
                    // The notification count defaults to all device models and is replaced by
                    // TotalComplete only when the form returns result entries.
                    int totalSelected = _deviceModels.Count();
                    if (_deviceSettingsForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        hasChanges = true;
                        var result = _deviceSettingsForm.Result;
                        if (result.Results.Any())
                        {
                            result.Message = string.Format(Resources.MessageUpdateSettingsWithFailed, result.TotalFailed);
                            result.ExportFileName = "FailedUpdate_Settings_";
                            // With entries present, a notification appears only if something
                            // completed; for example 2 failures and 0 complete show the dialog but
                            // no success message.
                            totalSelected = result.TotalComplete;
                            hasChanges = totalSelected > 0;
                            result.ShowResultDialog(this);
                        }
                    }

                    if (hasChanges)
                    {
                        TaskWorker.TaskCompleteEvent();
                        HideLoadingIcon();
                        SaveDeviceListCacheFile();
                        // Give UI a change to update
                        Task.Delay(20).Wait();
                        string s1 = totalSelected != 1 ? Resources.LabelsSuffixPlural : "";
                        string message = string.Format(Resources.MessageUpdateSettingsCompleteWithXDevice, totalSelected, s1);
                        ShowInformationNotification(message, string.Empty, NotificationType.MessageSuccess);
                    }
                };
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                // Same flow as the completion handler above, used when no settings need loading.
                _deviceSettingsForm.InitializeViews();
                bool hasChanges = false;
                int totalSelected = _deviceModels.Count();
                if (_deviceSettingsForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    hasChanges = true;
                    var result = _deviceSettingsForm.Result;
                    if (result.Results.Any())
                    {
                        result.Message = string.Format(Resources.MessageUpdateSettingsWithFailed, result.TotalFailed);
                        result.ExportFileName = "FailedUpdate_Settings_";
                        totalSelected = result.TotalComplete;
                        hasChanges = totalSelected > 0;
                        result.ShowResultDialog(this);
                    }
                }

                if (hasChanges)
                {
                    TaskWorker.TaskCompleteEvent();
                    HideLoadingIcon();
                    SaveDeviceListCacheFile();
                    // Give UI a change to update
                    Task.Delay(20).Wait();
                    string s1 = totalSelected != 1 ? Resources.LabelsSuffixPlural : "";
                    string message = string.Format(Resources.MessageUpdateSettingsCompleteWithXDevice, totalSelected, s1);
                    ShowInformationNotification(message, string.Empty, NotificationType.MessageSuccess);
                }
            }
        }

        private ResultModel InternalUpdateServerSettings(IEnumerable<ISettingUpdateModel> updateRows)
        {
            // Applies the given rows through the provider and returns its result unchanged, which
            // may be null.
            var finalResult = _provider.Hardware.UpdateServerSettings(updateRows);
            // Nodes, checkboxes and the task are touched only when at least one row completed.
            if (finalResult != null && finalResult.TotalComplete > 0)
            {
                // Update Data Model
                foreach (var finalResultRow in finalResult.Results)
                {
                    var hardwareNodes = GetAllHardwareNodes();
                    string resultRow = finalResultRow.Id;
                    // Each result row's node is found by Name, ignoring case, and takes the
                    // result's HardwareFilterType as its DeviceType.
                    var findHardwareNode = hardwareNodes.Where(h => h.Name.Equals(resultRow, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    if (findHardwareNode != null)
                    {
                        // Update Node
                        findHardwareNode.DeviceType = finalResultRow.HardwareFilterType;
                    }
                }

                // Checkbox reset and task completion happen before the notification.
                UpdateDeviceListingCheckBox(null, null);
                TaskWorker.TaskCompleteEvent();

                // Show Results
                HideLoadingIcon();
                // Under select-all the cache save and notification are skipped here, and the
                // returned result is left for the caller to use.
                if (!_isSelectAll)
                {
                    SaveDeviceListCacheFile();
                    // Give UI a change to update
                    Task.Delay(20).Wait();
                    // The plural suffix is empty only for exactly one completed device.
                    string s1 = finalResult.TotalComplete != 1 ? Resources.LabelsSuffixPlural : "";
                    string message = string.Format(Resources.MessageUpdateSettingsCompleteWithXDevice, finalResult.TotalComplete, s1);
                    ShowInformationNotification(message, string.Empty, NotificationType.MessageSuccess);
                }
            }

            return finalResult;
        }
        #endregion
    }
}
