/*
 * Declares a delete call for one site that takes recording servers, each paired with an untyped
 * value, plus a BackgroundWorker, and returns a ResultModel.
 */
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Hardwares
{
    public interface IDeleteHardwareManager : IDeleteManager
    {
        ResultModel Delete(Guid siteId, List<KeyValuePair<RecordingServer, object>> hardware, BackgroundWorker workerThread);
    }
}
