// Stand-in for the maker's library TaltaVo: namespace TaltaVo.Models.Common.Hardware, imported by the program; the callers use none of its types.
namespace TaltaVo.Models.Common.Hardware
{
    /// <summary>Keeps the namespace in the library; nothing uses it.</summary>
    internal static class HardwareNamespace
    {
    }
}
