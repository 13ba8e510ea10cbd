// Stand-in for the maker's library TaltaVo: kinds of node in the site, server, hardware and group trees.
namespace TaltaVo.Models.Enum
{
    /// <summary>Kind of a tree node or device. Names are sent as text (e.g. to the report API).</summary>
    public enum NodeType
    {
        All,
        Unknown,
        Site,
        System,
        Server,
        RecordServer,
        Recording,
        Failover,
        InterconnectSite,
        SmartClient,
        Hardware,
        Device,
        DEVICE,
        Camera,
        Microphone,
        Speaker,
        Input,
        Output,
        InputEvent,
        AudioInput,
        AudioOutput,
        Metadata,
        MetaData,
        Group,
        GROUP,
        DeviceGroup,
        DEVICE_GROUP,
        CameraGroup,
        EventGroup,
        SuspectGroup,
        Member,
        GlobalConfig,
        GlobalSecurity,
        AllCameras,
        AllDevices,
        AllDigitalCameras,
        AllGlobalDevices,
        AllMicrophones,
        AllSpeakers
    }
}
