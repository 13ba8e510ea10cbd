// Stand-in for the maker's library TaltaVo: API constants (no member is used by the callers).
namespace TaltaVo.Constants
{
    /// <summary>API constants.</summary>
    public static class API
    {
    }
}
