// Stand-in for the maker's library TaltaVo: namespace TaltaVo.Models.Constants, imported by the program; the callers use none of its types.
namespace TaltaVo.Models.Constants
{
    /// <summary>Keeps the namespace in the library; nothing uses it.</summary>
    internal static class ConstantsNamespace
    {
    }
}
