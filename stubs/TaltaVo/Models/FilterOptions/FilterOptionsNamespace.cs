// Stand-in for the maker's library TaltaVo: namespace TaltaVo.Models.FilterOptions, imported by the program; the callers use none of its types.
namespace TaltaVo.Models.FilterOptions
{
    /// <summary>Keeps the namespace in the library; nothing uses it.</summary>
    internal static class FilterOptionsNamespace
    {
    }
}
