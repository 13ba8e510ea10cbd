// Stand-in for the maker's library TaltaVo: live state of a recording server or camera.
namespace TaltaVo.API.Client
{
    /// <summary>Live state of a monitored item. Running and Stopped are other names of ONLINE and OFFLINE.</summary>
    public enum EntityState
    {
        ONLINE,
        OFFLINE,
        Running = ONLINE,
        Stopped = OFFLINE
    }
}
