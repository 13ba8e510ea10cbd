// Stand-in for the maker's library TaltaVo: kinds of device setting.
namespace TaltaVo.Models.Enum
{
    /// <summary>Kind of a device or stream setting.</summary>
    public enum SettingType
    {
        None,
        Device,
        STREAM,
        RESOLUTION,
        FPS,
        Codec,
        QualityLevel,
        MODE,
        StreamingMode,
        FormatConfig,
        Location,
        MotionDetection,
        Record,
        Record2
    }
}
