// Stand-in for the VMS SDK (VideoOS.Platform.SDK.*): start-up, adding servers, login and logout, over the
// stand-in VMS content (SiteStore). A login finds the site by the host of its address, checks the user
// and password of the credential cache and issues a token that the other stand-ins accept.
using System;
using System.Net;
using VideoOS.Platform;

namespace VideoOS.Platform.SDK
{
    /// <summary>The SDK environment: servers, login and configuration reload.</summary>
    public static class Environment
    {
        public static void Initialize()
        {
        }

        /// <summary>The site item of the server at this address, or null if no site answers there.</summary>
        public static Item LoadSiteItem(Uri uri, CredentialCache credentialCache)
        {
            var site = Sessions.SiteByUri(uri);
            return site == null ? null : Sessions.SiteItem(site);
        }

        /// <summary>Registers a server with its credentials; Login then checks them.</summary>
        public static void AddServer(Item siteItem, CredentialCache credentialCache, bool masterOnly)
        {
            Sessions.Add(siteItem, credentialCache);
        }

        /// <summary>Logs in to an added server: ServerNotFoundMIPException or InvalidCredentialsMIPException on failure.</summary>
        public static void Login(Uri uri, bool masterOnly) => Sessions.Login(uri);

        public static bool IsLoggedIn(Uri uri) => Sessions.Find(uri)?.LoggedIn == true;

        public static void RemoveServer(Guid serverId) => Sessions.Remove(s => s.Item.FQID.ServerId.Id == serverId);

        public static void RemoveAllServers() => Sessions.Remove(s => true);

        /// <summary>Configuration is read live from the store, so there is nothing to reload.</summary>
        public static void ReloadConfiguration(FQID fqid)
        {
        }
    }
}

namespace VideoOS.Platform.SDK.UI
{
    /// <summary>The UI part of the SDK: nothing to start in the stand-in.</summary>
    public static class Environment
    {
        public static void Initialize()
        {
        }
    }
}

namespace VideoOS.Platform.SDK.Media
{
    /// <summary>The media part of the SDK: nothing to start in the stand-in.</summary>
    public static class Environment
    {
        public static void Initialize()
        {
        }
    }
}

namespace VideoOS.Platform.SDK.Export
{
    /// <summary>The export part of the SDK: nothing to start in the stand-in.</summary>
    public static class Environment
    {
        public static void Initialize()
        {
        }
    }
}

namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>No site answers at the address.</summary>
    public class ServerNotFoundMIPException : Exception
    {
        public ServerNotFoundMIPException(string message) : base(message)
        {
        }
    }

    /// <summary>The user or password is wrong.</summary>
    public class InvalidCredentialsMIPException : Exception
    {
        public InvalidCredentialsMIPException(string message) : base(message)
        {
        }
    }
}

namespace VideoOS.Platform.SDK.RemoteRetrievalTasks
{
    /// <summary>Retrieval of recordings from edge storage: not available in the stand-in.</summary>
    public class RetrievalTaskManager
    {
    }

    public class RetrievalTask
    {
    }
}

// Namespaces the code imports without using anything in them; a type keeps each in the assembly.
namespace VideoOS.Platform.Live
{
    internal static class NamespaceMarker
    {
    }
}

namespace VideoOS.Platform.Background
{
    internal static class NamespaceMarker
    {
    }
}

namespace VideoOS.Toolkit
{
    internal static class NamespaceMarker
    {
    }
}
