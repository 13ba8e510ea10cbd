// Stand-in for the maker's library TaltaVo: namespace TaltaVo.API.Client.Extensions, imported by the program; the callers use none of its types.
namespace TaltaVo.API.Client.Extensions
{
    /// <summary>Keeps the namespace in the library; nothing uses it.</summary>
    internal static class ExtensionsNamespace
    {
    }
}
