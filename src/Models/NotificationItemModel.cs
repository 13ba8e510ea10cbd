/*
 * Bindable record of one status notification about a site, server, camera or device. It carries
 * identifiers, names, an address, UTC timestamps, a resolution state and two online/offline status
 * values. Most setters raise PropertyChanged with their own property name through
 * OnPropertyChanged. The three Guid identifiers do not raise it, and StatusString is read-only
 * text derived from Status.
 */
using TaltaVo.Models.Annotations;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ManagementToolbox.Models
{
    public class NotificationItemModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Each enum's first member has value zero, so a new instance holds Site in ItemType, New
        /// in Resolution, and Online in both Status and CurrentStatus until set.
        /// </summary>
        public enum EventItemType
        {
            Site,
            Server,
            Camera,
            Device
        }

        public enum EventStatus
        {
            Online,
            Offline
        }

        public enum ResolutionStatus
        {
            New,
            Resolved,
            Unresolved,
            Pending
        }

        /// <summary>
        /// Property names are passed as explicit strings, so a renamed property needs its string
        /// changed too, or bindings will listen for the wrong name.
        /// </summary>
        public int Index { get => _index; set { _index = value; OnPropertyChanged("Index"); } }
        public int ControlIndex { get => _controlIndex; set { _controlIndex = value; OnPropertyChanged("ControlIndex"); } }
        /// <summary>
        /// SiteId, ServerId and Id set their fields silently, with no change notification.
        /// </summary>
        public Guid SiteId { get => _siteId; set => _siteId = value; }
        public Guid ServerId { get => _serverId; set => _serverId = value; }
        public Guid Id { get => _id; set => _id = value; }
        public string SiteName { get => _siteName; set { _siteName = value; OnPropertyChanged("SiteName"); } }
        public string ServerName { get => _serverName; set { _serverName = value; OnPropertyChanged("ServerName"); } }
        public string Name { get => _name; set { _name = value; OnPropertyChanged("Name"); } }
        public string Address { get => _address; set { _address = value; OnPropertyChanged("Address"); } }
        public DateTime CreatedDateUtc { get => _createdDate; set { _createdDate = value; OnPropertyChanged("CreatedDateUtc"); } }
        public DateTime LastUpdateDateUtc { get => _lastUpdateDate; set { _lastUpdateDate = value; OnPropertyChanged("LastUpdateDateUtc"); } }
        public EventItemType ItemType { get => _itemType; set { _itemType = value; OnPropertyChanged("ItemType"); } }
        public ResolutionStatus Resolution { get => _resolution; set { _resolution = value; OnPropertyChanged("Resolution"); } }
        public EventStatus Status { get => _status; set { _status = value; OnPropertyChanged("Status"); } }
        /// <summary>
        /// Maps Online to "Online" and any other value to "Offline". Setting Status raises only
        /// "Status", so a view bound to this text is not told that it changed.
        /// </summary>
        public string StatusString { get { if (_status == EventStatus.Online) return "Online"; else return "Offline"; } }
        /// <summary>
        /// Backed by its own field, separate from Status; the two can hold different values, and
        /// each raises only its own notification.
        /// </summary>
        public EventStatus CurrentStatus { get => _currentStatus; set { _currentStatus = value; OnPropertyChanged("CurrentStatus"); } }

        public event PropertyChangedEventHandler PropertyChanged;
        private int _index;
        private int _controlIndex;
        private Guid _siteId;
        private Guid _serverId;
        private Guid _id;
        private string _siteName;
        private string _serverName;
        private string _name;
        private string _address;
        private DateTime _createdDate;
        private DateTime _lastUpdateDate;
        private EventItemType _itemType;
        private ResolutionStatus _resolution;
        private EventStatus _status;
        private EventStatus _currentStatus;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
