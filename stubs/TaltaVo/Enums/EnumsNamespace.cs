// Stand-in for the maker's library TaltaVo: namespace TaltaVo.Enums, imported by the program; the callers use none of its types.
namespace TaltaVo.Enums
{
    /// <summary>Keeps the namespace in the library; nothing uses it.</summary>
    internal static class EnumsNamespace
    {
    }
}
