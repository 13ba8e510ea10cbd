// Stand-in for the maker's library TaltaVo: a stream resolution filter of a device report.
namespace TaltaVo.API.Client
{
    /// <summary>Keeps streams whose resolution compares with this one as Operator says.</summary>
    public class StreamResolutionFilter
    {
        public int HorizontalPixels { get; set; }
        public int VerticalPixels { get; set; }
        public CompareOperator Operator { get; set; }
    }
}
