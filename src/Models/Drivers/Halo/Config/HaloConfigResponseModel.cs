/*
 * Describes the JSON configuration document as a tree of plain classes that Newtonsoft.Json fills
 * in. Each property is matched to the JSON key named in its JsonProperty attribute, so the C# name
 * can differ from the wire name. HaloConfigResponseModel is the root; its Config property leads to
 * Config, which in turn leads to Algo, Api and further settings objects. The classes hold data
 * only, with no methods or shared state. Numbers are nullable Int64, so a key that is missing or
 * null gives null rather than 0.
 */
namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    

    /// <summary>
    /// Root of the response, holding one property per top-level JSON key.
    /// </summary>
    public class HaloConfigResponseModel
    {
        [JsonProperty("Baselinectl")]
        public Baselinectl Baselinectl { get; set; }

        [JsonProperty("LED")]
        public Led Led { get; set; }

        [JsonProperty("SelfTest")]
        public SelfTest SelfTest { get; set; }

        /// <summary>
        /// Kept separate from the SelfTest object above, even though the key names differ only by
        /// the suffix.
        /// </summary>
        [JsonProperty("SelfTestReq")]
        public Int64? SelfTestReq { get; set; }

        [JsonProperty("aud")]
        public Aud Aud { get; set; }

        [JsonProperty("cid")]
        public Int64? Cid { get; set; }

        [JsonProperty("co2ctl")]
        public Co2Ctl Co2Ctl { get; set; }

        [JsonProperty("config")]
        public Config Config { get; set; }

        [JsonProperty("email")]
        public HaloConfigResponseModelEmail Email { get; set; }

        [JsonProperty("event_state")]
        public EventState EventState { get; set; }

        [JsonProperty("force")]
        public Force Force { get; set; }

        /// <summary>
        /// Typed as SelfTest, which has no members, so only the presence of the object is kept and
        /// none of its contents.
        /// </summary>
        [JsonProperty("hist")]
        public SelfTest Hist { get; set; }

        [JsonProperty("ipaddress")]
        public string Ipaddress { get; set; }

        [JsonProperty("latest")]
        public Latest Latest { get; set; }

        [JsonProperty("mac")]
        public string Mac { get; set; }        

        [JsonProperty("pid")]
        public Int64? Pid { get; set; }

        [JsonProperty("relay")]
        public Relay Relay { get; set; }

        [JsonProperty("speakeron")]
        public Int64? Speakeron { get; set; }

        [JsonProperty("users")]
        public Users Users { get; set; }

        [JsonProperty("versions")]
        public Versions Versions { get; set; }

        /// <summary>
        /// Same JSON key as Api.Workers, but here it maps to an object, not a number, because the
        /// two keys sit at different levels of the tree.
        /// </summary>
        [JsonProperty("workers")]
        public Workers Workers { get; set; }
    }

    public class Aud
    {
        [JsonProperty("rec")]
        public Int64? Rec { get; set; }

        [JsonProperty("upd")]
        public Int64? Upd { get; set; }
    }

    public class Baselinectl
    {
        [JsonProperty("saverate")]
        public Int64? Saverate { get; set; }
    }

    public class Co2Ctl
    {
        [JsonProperty("co2offset")]
        public Int64? Co2Offset { get; set; }

        [JsonProperty("reqid")]
        public Int64? Reqid { get; set; }

        [JsonProperty("tvocoffset")]
        public Int64? Tvocoffset { get; set; }
    }

    public class Config
    {
        [JsonProperty("algo")]
        public Algo Algo { get; set; }

        [JsonProperty("api")]
        public Api Api { get; set; }

        [JsonProperty("datalog")]
        public Datalog Datalog { get; set; }

        [JsonProperty("devicename")]
        public string Devicename { get; set; }

        [JsonProperty("doafters")]
        public SelfTest Doafters { get; set; }

        /// <summary>
        /// Each JSON property name under "email" becomes a dictionary key. The entries can
        /// therefore vary in number and name without any change to this class.
        /// </summary>
        [JsonProperty("email")]
        public Dictionary<string, EmailValue> Email { get; set; }

        [JsonProperty("eventgen")]
        public Eventgen Eventgen { get; set; }

        [JsonProperty("heartbeat")]
        public Heartbeat Heartbeat { get; set; }

        /// <summary>
        /// Unlike the numeric fields, this is a non-nullable bool, so a missing key leaves it false
        /// and there is no way to tell that it was absent.
        /// </summary>
        [JsonProperty("localtime")]
        public bool Localtime { get; set; }

        [JsonProperty("log")]
        public Log Log { get; set; }

        [JsonProperty("mjpeg_config")]
        public MjpegConfig MjpegConfig { get; set; }

        [JsonProperty("nodemailer")]
        public SelfTest Nodemailer { get; set; }

        [JsonProperty("revproxy")]
        public Revproxy Revproxy { get; set; }

        [JsonProperty("sensor_config")]
        public SensorConfig SensorConfig { get; set; }

        [JsonProperty("smtp")]
        public Smtp Smtp { get; set; }

        [JsonProperty("vms")]
        public Vms Vms { get; set; }

        [JsonProperty("volume")]
        public Int64? Volume { get; set; }
    }

    public class Algo
    {
        /// <summary>
        /// The upper-case JSON keys map to Pascal-case properties. VAPE1 and VAPETHC1 share the
        /// Vape shape.
        /// </summary>
        [JsonProperty("ADDABLE")]
        public Int64? Addable { get; set; }

        [JsonProperty("VAPE1")]
        public Vape Vape1 { get; set; }

        [JsonProperty("VAPETHC1")]
        public Vape Vapethc1 { get; set; }

        [JsonProperty("doafters")]
        public SelfTest Doafters { get; set; }
    }

    /// <summary>
    /// Having no members, it accepts any JSON object and discards that object's contents. It is
    /// reused for several unrelated keys for this reason.
    /// </summary>
    public class SelfTest
    {
    }

    /// <summary>
    /// Both values stay as raw strings, with no parsing into numbers.
    /// </summary>
    public class Vape
    {
        [JsonProperty("d")]
        public string D { get; set; }

        [JsonProperty("s")]
        public string S { get; set; }
    }

    public class Api
    {
        [JsonProperty("httpAuth")]
        public string HttpAuth { get; set; }

        /// <summary>
        /// Nullable, so null means that no port was given, as distinct from port 0.
        /// </summary>
        [JsonProperty("port")]
        public Int64? Port { get; set; }

        [JsonProperty("public")]
        public Public Public { get; set; }

        [JsonProperty("realm")]
        public string Realm { get; set; }

        [JsonProperty("scripts")]
        public Scripts Scripts { get; set; }

        [JsonProperty("verification")]
        public string Verification { get; set; }

        [JsonProperty("workers")]
        public Int64? Workers { get; set; }
    }
}
