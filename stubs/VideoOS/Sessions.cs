// Stand-in for the VMS SDK (VideoOS.Platform): the servers added and logged in during this run, over
// the stand-in VMS content (SiteStore). Not part of the SDK's surface.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using VideoOS.Platform.Login;

namespace VideoOS.Platform
{
    /// <summary>One server added with AddServer: its item, credentials and, once logged in, its login settings.</summary>
    internal class Session
    {
        public Item Item;
        public CredentialCache Credentials;
        public LoginSettings Settings;
        public bool LoggedIn;
        public Timer RenewTimer;
    }

    /// <summary>The sessions of this process, and lookups of store sites by address or id.</summary>
    internal static class Sessions
    {
        /// <summary>How long a token lives, and how long before its end it is renewed.</summary>
        internal static readonly TimeSpan TokenLifetime = TimeSpan.FromHours(4);
        private static readonly TimeSpan RenewBefore = TimeSpan.FromHours(1);

        private static readonly object Sync = new object();
        private static readonly List<Session> List = new List<Session>();

        /// <summary>The store site answering to the host of the address, or null.</summary>
        internal static SiteStore.Site SiteByUri(Uri uri) =>
            uri == null ? null : SiteStore.Store.Read(d => d.SiteByHost(uri.Host));

        /// <summary>The store site of a server id: by its id, else by its host.</summary>
        internal static SiteStore.Site SiteOf(ServerId serverId)
        {
            if (serverId == null) return null;
            return SiteStore.Store.Read(d => d.SiteById(serverId.Id)
                ?? d.SiteByHost(serverId.ServerHostname ?? serverId.Uri?.Host));
        }

        /// <summary>The server id this process uses for a site: the logged-in item's, else a new one.</summary>
        internal static ServerId ServerIdFor(SiteStore.Site site)
        {
            lock (Sync)
            {
                var session = List.FirstOrDefault(s => s.Item.FQID.ServerId.Id == site.Id);
                if (session != null) return session.Item.FQID.ServerId;
            }

            return NewServerId(site);
        }

        internal static ServerId NewServerId(SiteStore.Site site) =>
            new ServerId(site.ServerType, site.Host, site.Port, site.Id) { Uri = new Uri(site.Uri) };

        internal static Item SiteItem(SiteStore.Site site) =>
            new Item(new FQID(NewServerId(site)) { ObjectId = site.Id, Kind = Kind.Server }, site.Name);

        /// <summary>Registers a server; an item for a known host takes the site's id and name.</summary>
        internal static void Add(Item item, CredentialCache credentials)
        {
            var site = SiteByUri(item.FQID.ServerId.Uri);
            if (site != null)
            {
                item.FQID.ServerId.Id = site.Id;
                item.FQID.ServerId.ServerType = site.ServerType;
                item.FQID.ObjectId = site.Id;
                item.Name = site.Name;
            }

            lock (Sync)
            {
                List.RemoveAll(s => s.Item.FQID.ServerId.Id == item.FQID.ServerId.Id);
                List.Add(new Session { Item = item, Credentials = credentials });
            }
        }

        internal static Session Find(Uri uri)
        {
            var site = SiteByUri(uri);
            lock (Sync)
            {
                return List.FirstOrDefault(s => site != null ? s.Item.FQID.ServerId.Id == site.Id
                    : string.Equals(s.Item.FQID.ServerId.Uri.Host, uri.Host, StringComparison.OrdinalIgnoreCase));
            }
        }

        internal static Session Find(Guid serverId)
        {
            lock (Sync)
            {
                return List.FirstOrDefault(s => s.Item.FQID.ServerId.Id == serverId);
            }
        }

        /// <summary>Checks the session's credentials against the site's users and issues a token.</summary>
        internal static void Login(Uri uri)
        {
            var site = SiteByUri(uri);
            var session = Find(uri);
            if (site == null || session == null)
                throw new SDK.Platform.ServerNotFoundMIPException(uri.ToString());

            var credential = CredentialFor(session, uri);
            var user = credential == null ? null : site.FindUser(string.IsNullOrEmpty(credential.Domain)
                ? credential.UserName : credential.Domain + "\\" + credential.UserName);
            if (user == null || user.Password != credential.Password)
                throw new SDK.Platform.InvalidCredentialsMIPException(uri.ToString());

            lock (Sync)
            {
                // Logging in again to a server already logged in keeps its token while it is valid.
                if (session.LoggedIn && session.Settings.UserName == user.Name && SiteStore.Store.CheckToken(session.Settings.Token) != null)
                    return;
                if (session.Settings == null)
                    session.Settings = new LoginSettings();
                session.Settings.UserName = user.Name;
                session.Settings.UserIdentity = string.IsNullOrEmpty(user.Domain) ? user.Identity : user.Domain + "\\" + user.Name;
                session.Settings.Name = site.Name;
                session.Settings.Renew(site.Id);
                session.LoggedIn = true;
                session.RenewTimer?.Dispose();
                var settings = session.Settings;
                var siteId = site.Id;
                session.RenewTimer = new Timer(_ => settings.Renew(siteId), null, TokenLifetime - RenewBefore, TokenLifetime - RenewBefore);
            }
        }

        private static NetworkCredential CredentialFor(Session session, Uri uri)
        {
            if (session.Credentials == null) return null;
            foreach (var type in new[] { "Simple", "Negotiate", "Basic" })
            {
                var found = session.Credentials.GetCredential(session.Item.FQID.ServerId.Uri, type) ?? session.Credentials.GetCredential(uri, type);
                if (found != null) return found;
            }

            return session.Credentials.Cast<NetworkCredential>().FirstOrDefault();
        }

        internal static void Remove(Func<Session, bool> which)
        {
            lock (Sync)
            {
                foreach (var session in List.Where(which).ToList())
                {
                    session.RenewTimer?.Dispose();
                    List.Remove(session);
                }
            }
        }

        /// <summary>The first server logged in that is still there.</summary>
        internal static FQID MasterSite
        {
            get
            {
                lock (Sync)
                {
                    return List.FirstOrDefault(s => s.LoggedIn)?.Item.FQID;
                }
            }
        }
    }
}
