// Stand-in for the VMS SDK (VideoOS.Platform): items, ids, the environment manager with its in-process
// message bus, and the client configuration, over the stand-in VMS content (SiteStore).
using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.Client;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform
{
    /// <summary>A configuration item of the client: a site, server, hardware or camera.</summary>
    public class Item
    {
        public Item()
        {
        }

        public Item(FQID fqid, string name)
        {
            FQID = fqid;
            Name = name;
        }

        public FQID FQID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Fully qualified id: the server and the object on it.</summary>
    public class FQID
    {
        public FQID()
        {
        }

        public FQID(ServerId serverId)
        {
            ServerId = serverId;
        }

        public ServerId ServerId { get; set; }
        public Guid ObjectId { get; set; }
        public Guid Kind { get; set; }

        public bool EqualGuids(FQID other) =>
            other != null && other.ObjectId == ObjectId && other.ServerId?.Id == ServerId?.Id;
    }

    /// <summary>A server's address and id.</summary>
    public class ServerId
    {
        public ServerId()
        {
        }

        public ServerId(string serverType, string hostname, int port, Guid id)
        {
            ServerType = serverType;
            ServerHostname = hostname;
            Serverport = port;
            Id = id;
            Uri = new Uri("http://" + hostname + ":" + port + "/");
        }

        public Uri Uri { get; set; }
        public Guid Id { get; set; }
        public string ServerHostname { get; set; }
        public int Serverport { get; set; }
        public string ServerType { get; set; }

        /// <summary>The logged-in user's context (one per process in the stand-in).</summary>
        public UserContext UserContext => UserContext.Current;
    }

    /// <summary>Login settings of the servers logged in.</summary>
    public class UserContext
    {
        internal static readonly UserContext Current = new UserContext();

        public LoginSettings GetLoginSettings(Guid serverId) => Sessions.Find(serverId)?.Settings;
    }

    /// <summary>Kinds of items.</summary>
    public static class Kind
    {
        public static readonly Guid Server = new Guid("5a1f0a01-6c5d-4d52-9a6e-0c0000000001");
        public static readonly Guid Hardware = new Guid("5a1f0a01-6c5d-4d52-9a6e-0c0000000002");
        public static readonly Guid Camera = new Guid("5a1f0a01-6c5d-4d52-9a6e-0c0000000003");
    }

    /// <summary>Client mode a playback controller is put in.</summary>
    public enum Mode
    {
        ClientLive,
        ClientPlayback
    }

    /// <summary>The SDK environment: master site, options and the in-process message bus.</summary>
    public class EnvironmentManager
    {
        private readonly List<KeyValuePair<string, MessageReceiver>> _receivers = new List<KeyValuePair<string, MessageReceiver>>();

        public static EnvironmentManager Instance { get; } = new EnvironmentManager();

        /// <summary>The first server logged in (the next one once it is removed).</summary>
        public FQID MasterSite => Sessions.MasterSite;

        public Dictionary<string, string> EnvironmentOptions { get; } = new Dictionary<string, string>();

        /// <summary>Receives every message sent with the filter's id; the result is the registration.</summary>
        public object RegisterReceiver(MessageReceiver receiver, MessageIdFilter filter)
        {
            var registration = new KeyValuePair<string, MessageReceiver>(filter.MessageId, receiver);
            lock (_receivers)
            {
                _receivers.Add(registration);
            }

            return registration;
        }

        /// <summary>Ends a registration that RegisterReceiver returned.</summary>
        public void UnRegisterReceiver(object registration)
        {
            lock (_receivers)
            {
                _receivers.Remove((KeyValuePair<string, MessageReceiver>)registration);
            }
        }

        /// <summary>Hands a message to a playback controller (mode and playback commands) and to the receivers of its id.</summary>
        public object SendMessage(Message message, FQID destination)
        {
            ClientControl.Instance.Apply(message, destination);
            Deliver(message, destination, destination);
            return null;
        }

        internal void Deliver(Message message, FQID destination, FQID sender)
        {
            List<MessageReceiver> receivers;
            lock (_receivers)
            {
                receivers = _receivers.Where(r => r.Key == message.MessageId).Select(r => r.Value).ToList();
            }

            foreach (var receiver in receivers)
            {
                try
                {
                    receiver(message, destination, sender);
                }
                catch (Exception)
                {
                    // A receiver whose window has gone away does not stop the others.
                }
            }
        }
    }

    /// <summary>The client's view of the configuration: enabled cameras, hardware and servers of the store.</summary>
    public class Configuration
    {
        public static Configuration Instance { get; } = new Configuration();

        /// <summary>The item of that id and kind, or null (a disabled camera has no item).</summary>
        public Item GetItem(Guid id, Guid kind)
        {
            var found = SiteStore.Store.Read(d =>
            {
                var site = d.SiteOf(id);
                if (site == null) return null;
                if (kind == Kind.Camera)
                {
                    var camera = site.FindDevice(id);
                    var hardware = camera == null ? null : site.HardwareOf(camera);
                    return camera != null && camera.Kind == SiteStore.DeviceKind.Camera && camera.Enabled && hardware.Enabled
                        ? Tuple.Create(site, camera.Name) : null;
                }

                if (kind == Kind.Hardware)
                {
                    var hardware = site.FindHardware(id);
                    return hardware == null ? null : Tuple.Create(site, hardware.Name);
                }

                var server = site.FindRecordingServer(id);
                return server == null ? null : Tuple.Create(site, server.Name);
            });
            if (found == null) return null;
            return new Item(new FQID(Sessions.ServerIdFor(found.Item1)) { ObjectId = id, Kind = kind }, found.Item2);
        }
    }
}

namespace VideoOS.Platform.Login
{
    /// <summary>The result of a login: the token and who logged in. The token is renewed before it runs out.</summary>
    public class LoginSettings
    {
        public string Token { get; set; }
        /// <summary>When the token runs out (UTC).</summary>
        public DateTime TokenTimeToLive { get; set; }
        public event EventHandler TokenChangedEvent;
        public string UserName { get; set; }
        public string Name { get; set; }
        public string UserIdentity { get; set; }

        /// <summary>Issues a fresh token for the site and tells the subscribers.</summary>
        internal void Renew(Guid siteId)
        {
            var token = SiteStore.Store.IssueToken(siteId, UserName, Sessions.TokenLifetime);
            var changed = Token != null;
            Token = token.Token;
            TokenTimeToLive = token.ExpiresUtc;
            if (changed) TokenChangedEvent?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Login settings by item.</summary>
    public static class LoginSettingsCache
    {
        public static LoginSettings GetLoginSettings(FQID fqid) =>
            (Sessions.Find(fqid.ServerId.Id) ?? Sessions.Find(fqid.ServerId.Uri))?.Settings;
    }

    /// <summary>Login helpers.</summary>
    public static class Util
    {
        /// <summary>A credential cache holding the user ("DOMAIN\user" or "user") and password for the address.</summary>
        public static System.Net.CredentialCache BuildCredentialCache(Uri uri, string user, string password, string authType)
        {
            var parts = user.Split('\\');
            var credential = parts.Length == 2
                ? new System.Net.NetworkCredential(parts[1], password, parts[0])
                : new System.Net.NetworkCredential(user, password);
            var cache = new System.Net.CredentialCache();
            cache.Add(uri, authType, credential);
            return cache;
        }
    }
}
