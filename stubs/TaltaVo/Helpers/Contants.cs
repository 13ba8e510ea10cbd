// Stand-in for the maker's library TaltaVo: names of driver settings.
namespace TaltaVo.Helpers
{
    /// <summary>Names of driver settings.</summary>
    public static class Contants
    {
        /// <summary>Name of the image resolution setting of a stream.</summary>
        public const string IMAGE_RESOLUTION_SETTING_TYPE = "Resolution";
    }
}
