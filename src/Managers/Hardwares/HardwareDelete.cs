/*
 * Deletes a list of hardware items from their recording servers in parallel and gathers the
 * outcome into a ResultModel. Delete stores the list, the worker and a new result in fields,
 * queues one thread-pool work item per index, then blocks on a ManualResetEvent. Each ProcessItems
 * call starts a server-side delete, polls it until it ends, and records success or failure under a
 * lock on the shared result. A countdown of unfinished work items releases the waiting Delete when
 * it reaches zero; until then, each finish sends progress text to the BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models;
using ManagementToolbox.Providers.Data;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Hardwares
{
    public class HardwareDelete : IDeleteHardwareManager
    {
        /// <summary>
        /// Only the work item that brings _threadsCount to zero sets this event, and Delete waits
        /// on it.
        /// </summary>
        private ManualResetEvent _doneEvent;
        private int _itemsPerThread;
        private int _threadsCount;
        /// <summary>
        /// Each entry pairs the server whose hardware folder performs the delete with the item
        /// itself, which is cast to Hardware.
        /// </summary>
        private List<KeyValuePair<RecordingServer, object>> _hardwareList;
        private BackgroundWorker _backgroundWorker;
        private string _actionText;
        private int _totalDeviceCount;
        private ResultModel _result;
        private readonly IMilestoneDataProvider _milestoneDataProvider;
        private readonly IPrivoRio _privoRio;

        public HardwareDelete(IMilestoneDataProvider data, IPrivoRio settings)
        {
            _milestoneDataProvider = data;
            _privoRio = settings;
        }

        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(LogHelpers.LogName());

        public void Reset()
        {
            throw new NotSupportedException();
        }

        public ResultModel Delete(Guid siteId, List<KeyValuePair<RecordingServer, object>> hardware, BackgroundWorker workerThread)
        {
            try
            {
                Logger.Info("Starting DELETE of items manager...");
                _backgroundWorker = workerThread;

                _actionText = "Deleting";

                _hardwareList = hardware;
                _totalDeviceCount = _hardwareList.Count;

                // This value sets both how many work items are queued and where the countdown
                // starts. Each work-item index reads _hardwareList directly, so it must not be
                // larger than the list count.
                _itemsPerThread = CommonHelper.DivRoundUp(_hardwareList.Count, 1);

                _result = new ResultModel(siteId, _milestoneDataProvider.Sites[siteId].Name, _privoRio);

                _result.GroupRows = false;
                _result.ShowIpAddress = false;
                _result.TotalRecords = _totalDeviceCount;

                #region Multithreaded

                // Nothing is queued and no event is created here, so the empty result returns at
                // once.
                if (_itemsPerThread == 0)
                {
                    return _result;
                }
                _doneEvent = new ManualResetEvent(false);

                _threadsCount = _itemsPerThread;

                for (int i = 0; i < _itemsPerThread; i++)
                {
                    ThreadPool.QueueUserWorkItem(ProcessItems, i);
                }

                // Blocks the calling thread until every queued item has run its finally block.
                _doneEvent.WaitOne();

                #endregion

                Logger.Info("Ending DELETE of items manager.");
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }

            return _result;
        }

        private void ProcessItems(object threadIndex)
        {
            try
            {
                int itemIndex = (int)threadIndex;

                KeyValuePair<RecordingServer, object> itemRecordingServer = _hardwareList[itemIndex];
                Hardware hardware = itemRecordingServer.Value as Hardware;

                ServerTask task = itemRecordingServer.Key.HardwareFolder.DeleteHardware(hardware.Path);

                // Checks the task every 100 ms and stops only on Success or Error.
                while (task.State != StateEnum.Success && task.State != StateEnum.Error)
                {
                    Thread.Sleep(100);
                    task.UpdateState();
                }

                // Work items run at the same time, so updates to the shared result's counters and
                // list are made one at a time here.
                lock (_result)
                {
                    if (task != null && task.State == StateEnum.Success)
                    {
                        _result.TotalComplete++;
                    }
                    else
                    {
                        _result.Results.Add(new ResultEntryModel() { Name = hardware.Name, Address = hardware.Address, ErrorText = $"Delete failed! {task?.ErrorText}" });
                        _result.TotalFailed++;

                        Logger.Error($"Delete for Hardware {hardware.Name} ({hardware.Path})...failed." +
                            $"{Environment.NewLine}Error Code: {task?.ErrorCode}" +
                            $"{Environment.NewLine}Error Text: {task?.ErrorText}");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
            finally
            {
                // Runs even after a logged exception, so a failing item still counts down and
                // Delete is not left waiting. For example, with 5 items the first to finish leaves
                // 4 and reports "Deleting 1 of 5". The fifth reaches 0 and sets the event instead
                // of reporting.
                int threadsLeft = Interlocked.Decrement(ref _threadsCount);
                if (threadsLeft == 0)
                {
                    _doneEvent.Set();
                }
                else
                {
                    int completed = _totalDeviceCount - (threadsLeft);
                    _backgroundWorker.ReportProgress(0, _actionText + " " + completed.ToString() + " of " + _totalDeviceCount.ToString());
                }
            }
        }
    }
}
