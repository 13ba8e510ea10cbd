// Stand-in for the maker's library TaltaVo: namespace TaltaVo.API.Client.Models.Device, imported by the program; the callers use none of its types.
namespace TaltaVo.API.Client.Models.Device
{
    /// <summary>Keeps the namespace in the library; nothing uses it.</summary>
    internal static class DeviceNamespace
    {
    }
}
