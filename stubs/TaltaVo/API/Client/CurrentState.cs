// Stand-in for the maker's library TaltaVo: live state of a site's recording servers and cameras.
using System.Collections.Generic;

namespace TaltaVo.API.Client
{
    /// <summary>Live state of recording servers and cameras.</summary>
    public class CurrentState
    {
        public ICollection<RecordingServerState> RecordingServers { get; set; } = new List<RecordingServerState>();
        public ICollection<CameraState> Cameras { get; set; } = new List<CameraState>();
    }
}
