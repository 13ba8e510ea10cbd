// Stand-in for a Halo smart sensor: the device's HTTP API (settings read and written as JSON, the
// device's configuration with its MAC address and serial number) behind digest authentication,
// listening on a loopback address only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace HaloSensor
{
    /// <summary>One sensor: GET and PUT of its settings on ApiPath, GET of its configuration on ConfigApiPath.</summary>
    public class Sensor : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        private readonly HashSet<string> _nonces = new HashSet<string>();
        private readonly string _userName;
        private readonly string _password;
        private readonly object _lock = new object();
        private Dictionary<string, object> _settings;

        /// <summary>A sensor at a 127.x.x.x address; any other address is refused.</summary>
        public Sensor(string address, int port, string userName, string password, string macAddress)
        {
            if (!IPAddress.TryParse(address, out var ip) || ip.GetAddressBytes()[0] != 127)
                throw new ArgumentException("The sensor listens on loopback addresses (127.x.x.x) only.", nameof(address));
            BaseAddress = $"http://{address}:{port}/";
            _userName = userName;
            _password = password;
            MacAddress = macAddress;
            Serial = "HALO" + macAddress.Replace(":", "").Replace("-", "");
            _settings = new Dictionary<string, object>
            {
                ["devicename"] = "HALO " + MacAddress,
                ["api"] = new Dictionary<string, object> { ["httpAuth"] = "digest", ["realm"] = Realm },
                ["vms"] = new Dictionary<string, object> { ["address"] = "", ["port"] = 0, ["tcp"] = "tcp" },
                ["eventgen"] = new Dictionary<string, object>
                {
                    ["events"] = new[] { "Vape", "Smoking", "Aggression" }.Select(id => new Dictionary<string, object>
                        { ["id"] = id, ["source"] = id, ["threshold"] = 1, ["enabled"] = false, ["vmsset"] = false, ["vmsrst"] = false }).ToArray()
                }
            };
        }

        public string BaseAddress { get; }
        public string MacAddress { get; }
        public string Serial { get; }
        public string Realm => "HALO";
        public string ApiPath { get; set; } = "/api/v1/boring";
        public string ConfigApiPath { get; set; } = "/api/v1/";

        /// <summary>Number of requests refused for want of valid credentials.</summary>
        public int Unauthorized { get; private set; }

        /// <summary>The settings as the device holds them now (JSON).</summary>
        public string SettingsJson
        {
            get { lock (_lock) return _json.Serialize(_settings); }
        }

        public void Start()
        {
            _listener.Prefixes.Add(BaseAddress);
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return; // stopped
            }

            try
            {
                Answer(context);
            }
            catch (Exception e)
            {
                Write(context.Response, 500, e.Message);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            if (!Authorized(request))
            {
                Unauthorized++;
                var nonce = Guid.NewGuid().ToString("N");
                lock (_lock) _nonces.Add(nonce);
                context.Response.AddHeader("WWW-Authenticate", $"Digest realm=\"{Realm}\", qop=\"auth\", nonce=\"{nonce}\", opaque=\"{Serial}\"");
                Write(context.Response, 401, "Unauthorized");
                return;
            }

            if (path == ApiPath && request.HttpMethod == "GET")
            {
                Write(context.Response, 200, SettingsJson);
            }
            else if (path == ApiPath && (request.HttpMethod == "PUT" || request.HttpMethod == "POST"))
            {
                if (!(_json.DeserializeObject(body) is Dictionary<string, object> settings))
                {
                    Write(context.Response, 400, "A JSON object is expected.");
                    return;
                }

                lock (_lock) _settings = settings;
                Write(context.Response, 200, SettingsJson);
            }
            else if (path == ConfigApiPath && request.HttpMethod == "GET")
            {
                object name;
                lock (_lock) _settings.TryGetValue("devicename", out name);
                var config = new Dictionary<string, object>
                {
                    ["mac"] = MacAddress,
                    ["ipaddress"] = request.LocalEndPoint.Address.ToString(),
                    ["devicename"] = name,
                    ["versions"] = new Dictionary<string, object> { ["finfo"] = new Dictionary<string, object> { ["serial"] = Serial, ["fwrev"] = "2.8" } }
                };
                Write(context.Response, 200, _json.Serialize(config));
            }
            else
            {
                Write(context.Response, 404, "Not found");
            }
        }

        /// <summary>Checks the digest (qop auth) against one of the nonces handed out.</summary>
        private bool Authorized(HttpListenerRequest request)
        {
            var header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;

            var fields = Regex.Matches(header, "(\\w+)=(?:\"([^\"]*)\"|([^,\\s]*))").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
            string F(string key) => fields.TryGetValue(key, out var value) ? value : "";

            lock (_lock)
            {
                if (!_nonces.Contains(F("nonce"))) return false;
            }

            if (F("username") != _userName || F("realm") != Realm || F("uri") != request.Url.PathAndQuery) return false;
            var ha1 = Md5($"{_userName}:{Realm}:{_password}");
            var ha2 = Md5($"{request.HttpMethod}:{F("uri")}");
            return F("response") == Md5($"{ha1}:{F("nonce")}:{F("nc")}:{F("cnonce")}:{F("qop")}:{ha2}");
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        private static void Write(HttpListenerResponse response, int status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            // Like small device web servers, each answer closes its connection.
            response.KeepAlive = false;
            response.StatusCode = status;
            response.ContentType = status == 200 ? "application/json" : "text/plain";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
