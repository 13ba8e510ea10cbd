// Stand-in for the maker's library TaltaVo: namespace TaltaVo.Models.Milestone.Hardware, imported by the program; the callers use none of its types.
namespace TaltaVo.Models.Milestone.Hardware
{
    /// <summary>Keeps the namespace in the library; nothing uses it.</summary>
    internal static class HardwareNamespace
    {
    }
}
