using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// The camera clicked in the camera storage list. Both ids are given, so cameras with the same
    /// device id on different servers stay apart.
    /// </summary>
    public class StorageEntryClickEventArgs : EventArgs
    {
        public StorageEntryClickEventArgs(string deviceId, string serverId)
        {
            DeviceId = deviceId;
            ServerId = serverId;
        }

        public string DeviceId { get; }
        public string ServerId { get; }
    }
}
