/*
 * Pairs the data provider with a notification report for the notifications view, and holds both as
 * read-only properties.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Global
{
    public class NotificationsController : INotificationsController
    {
        public NotificationsController(IMilestoneDataProvider data, INotificationReport report)
        {
            Data = data;
            Report = report;
        }


        public IMilestoneDataProvider Data { get; }

        /// <summary>
        /// Only Data and Report are assigned by the constructor. Nodes, Cache, Hardware, Recorder
        /// and Passwords have no setter and are never set, so they always read null.
        /// </summary>
        public ITreeNodeProvider Nodes { get; }

        public ICacheManager Cache { get; }

        public IHardwareManager Hardware { get; }

        public IRecorderManager Recorder { get; }

        public IPasswordManager Passwords { get; }

        public INotificationReport Report { get; }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
