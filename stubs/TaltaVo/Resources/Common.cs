// Stand-in for the maker's library TaltaVo: common label texts.
namespace TaltaVo.Resources.Constants
{
    /// <summary>Common label texts.</summary>
    public static class Common
    {
        public const string ALL_LABEL = "All";
        public const string DEVICE_GROUP = "device group";
        public const string DEVICE_GROUPS_LOWER = "device groups";
    }
}
