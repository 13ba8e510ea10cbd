// Stand-in for the maker's library TaltaVo: kinds of integrated sensor hardware.
namespace TaltaVo.Models.Enums
{
    /// <summary>Kind of integrated sensor hardware.</summary>
    public enum AlviMexEnum
    {
        Halo
    }
}
