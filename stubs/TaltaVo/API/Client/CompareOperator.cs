// Stand-in for the maker's library TaltaVo: how a stream resolution is compared.
namespace TaltaVo.API.Client
{
    /// <summary>How a stream resolution is compared with the filter.</summary>
    public enum CompareOperator
    {
        Exact,
        GreaterThanOrEqual,
        LessThanOrEqual
    }
}
