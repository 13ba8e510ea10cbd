/*
 * Bindable row for one address entry. Identity, server and MAC fields are plain properties. The
 * editable state (the new address, the selection, the undo text and the dirty flag) raises
 * PropertyChanged on every set, so a bound view refreshes it. Notifications pass from
 * OnPropertyUpdate into the overridable OnPropertyChanged, which fires the event.
 */
using System.ComponentModel;

namespace ManagementToolbox.Models
{
    public class IpAddressRowModel : INotifyPropertyChanged
    {
        #region Private Fields

        private string _id;
        private string _name;
        private string _serverName;
        private string _serverId;
        private string _ipAddress;
        private string _macAddress;
        private string _updatedIpAddress;
        private bool _selected;
        private string _undo;
        private bool _dirty;

        /// <summary>
        /// These six setters raise no notification, so changing them after binding does not refresh
        /// a bound view.
        /// </summary>
        public string Id { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public string ServerName { get => _serverName; set => _serverName = value; }
        public string ServerId { get => _serverId; set => _serverId = value; }
        public string IpAddress { get => _ipAddress; set => _ipAddress = value; }
        public string MacAddress { get => _macAddress; set => _macAddress = value; }
        /// <summary>
        /// The event fires on every set, even when the new value equals the old one.
        /// </summary>
        public string UpdatedIpAddress { get => _updatedIpAddress; set { _updatedIpAddress = value; OnPropertyUpdate("UpdatedIpAddress"); } }
        public bool Selected { get => _selected; set { _selected = value; OnPropertyUpdate("Selected"); } }
        public string Undo { get => _undo; set { _undo = value; OnPropertyUpdate("Undo"); } }
        public bool Dirty { get => _dirty; set { _dirty = value; OnPropertyUpdate("Dirty"); } }

        #endregion

        #region Private Methods

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wraps the property name in event args so all four notifying setters share one raising
        /// path.
        /// </summary>
        private void OnPropertyUpdate(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The null-conditional invoke makes raising with no subscribers a no-op; a subclass can
        /// override this to intercept or suppress notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }
        #endregion


    }
}
