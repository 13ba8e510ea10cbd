/*
 * Root Newtonsoft.Json model for a Halo response, mapping each top-level JSON key to a property
 * whose type is one of the section classes. Deserializing the whole document fills algo, api,
 * datalog, eventgen and the other sections in one pass. A section missing from the JSON stays null
 * rather than empty, so callers must null-check before walking into it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ManagementToolbox.Models.Drivers.Halo
{
    public class HaloResponseModel
    {
        private Algo algo;
        private Revproxy revproxy;
        private long? VOLUME;
        /// <summary>
        /// Non-nullable bool, so an absent "localtime" reads as false, while an absent "volume"
        /// leaves VOLUME null.
        /// </summary>
        private bool LOCALTIME;
        private string DEVICENAME;
        private Vms vms;
        private Heartbeat heartbeat;
        /// <summary>
        /// The "email" JSON object is read as a map from each key to an Email, so entries can be
        /// added without changing this class. For example, {"alarm":{"enabled":true}} yields one
        /// entry, "alarm", with Enabled true.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, Email> email;
        private Datalog datalog;
        private SensorConfig sensor_config;
        private Smtp smtp;
        private Api api;
        private Log log;
        private MjpegConfig mjpeg_config;
        private Eventgen eventgen;
        /// <summary>
        /// Both "nodemailer" and the top-level "doafters" use the member-less Doafters type, which
        /// keeps only whether each object was present. This top-level doafters is separate from the
        /// one nested inside algo.
        /// </summary>
        private Doafters nodemailer;
        private Doafters doafters;

        public HaloResponseModel() { }


        [JsonProperty("algo")]
        public Algo Algo { get => algo; set => algo = value; }


        [JsonProperty("revproxy")]
        public Revproxy Revproxy { get => revproxy; set => revproxy = value; }


        [JsonProperty("volume")]
        public long? Volume { get => VOLUME; set => VOLUME = value; }


        [JsonProperty("localtime")]
        public bool Localtime { get => LOCALTIME; set => LOCALTIME = value; }


        [JsonProperty("devicename")]
        public string Devicename { get => DEVICENAME; set => DEVICENAME = value; }


        [JsonProperty("vms")]
        public Vms Vms { get => vms; set => vms = value; }


        [JsonProperty("heartbeat")]
        public Heartbeat Heartbeat { get => heartbeat; set => heartbeat = value; }


        [JsonProperty("email")]
        public Dictionary<string, Email> Email { get => email; set => email = value; }


        [JsonProperty("datalog")]
        public Datalog Datalog { get => datalog; set => datalog = value; }


        [JsonProperty("sensor_config")]
        public SensorConfig SensorConfig { get => sensor_config; set => sensor_config = value; }


        [JsonProperty("smtp")]
        public Smtp Smtp { get => smtp; set => smtp = value; }


        [JsonProperty("api")]
        public Api Api { get => api; set => api = value; }


        [JsonProperty("log")]
        public Log Log { get => log; set => log = value; }


        [JsonProperty("mjpeg_config")]
        public MjpegConfig MjpegConfig { get => mjpeg_config; set => mjpeg_config = value; }


        [JsonProperty("eventgen")]
        public Eventgen Eventgen { get => eventgen; set => eventgen = value; }


        [JsonProperty("nodemailer")]
        public Doafters Nodemailer { get => nodemailer; set => nodemailer = value; }


        [JsonProperty("doafters")]
        public Doafters Doafters { get => doafters; set => doafters = value; }
    }
}
