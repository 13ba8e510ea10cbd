// Stand-in for the maker's library TaltaVo: what the ids of a device report name.
namespace TaltaVo.API.Client
{
    /// <summary>What a report's source ids name: recording servers, hardware or devices; or device groups.</summary>
    public enum SourceType
    {
        Devices,
        DeviceGroups
    }
}
