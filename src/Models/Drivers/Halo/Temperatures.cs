/*
 * Wraps the object found under the "haloResponseModel" JSON key.
 */
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class Temperatures
    {
        [JsonProperty("haloResponseModel")] public HaloResponseModel HaloDeviceModel { get; set; }
    }
}
