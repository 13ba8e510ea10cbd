/*
 * Wraps a DevmonitorData payload together with a string id, a string key and a timestamp read from
 * the JSON "ts" value.
 */
using System;
using Newtonsoft.Json;

namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    public class Devmonitor
    {
        [JsonProperty("data")]
        public DevmonitorData Data { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// This property is not nullable, so an absent "ts" leaves it at default(DateTimeOffset).
        /// </summary>
        [JsonProperty("ts")]
        public DateTimeOffset Ts { get; set; }
    }
}
