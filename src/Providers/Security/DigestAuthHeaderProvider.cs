/*
 * Sends HTTP requests that authenticate with MD5 digest access authentication, keeping the
 * server's challenge on a DigestAuthHeaderModel so later calls can reuse it. A caller builds a
 * model with GetDigestHeaderModel and then calls ExecuteRequest. If the model holds a cnonce under
 * an hour old, the Authorization header is computed first. Otherwise the request goes out without
 * one. A 401 reply is parsed by ReceiveResponse, which fills the model's realm, nonce, opaque,
 * qop, a fresh cnonce and a reset nc, and the request is then sent once more. The model is changed
 * in place, so every request that shares it also shares the challenge and the nonce count.
 */
using log4net;
using MimeKit.Encodings;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using ManagementToolbox.Models.Integration;
using ManagementToolbox.Providers.Utils;
using System.Text;

namespace ManagementToolbox.Providers.Security
{
    public class DigestAuthHeaderProvider : IDigestAuthHeaderProvider, IBaseProvider
    {
        protected readonly ILog Logger = LogManager.GetLogger("DigestAuthHeaderProvider");
        public DigestAuthHeaderProvider() { }

        public void Reset()
        {
        }

        public string GetDigestHeader(DigestAuthHeaderModel header)
        {
            // The count rises before hashing, so each header gets a new nc. The first header after
            // a challenge uses 1, because ReceiveResponse sets it to 0. It is written in decimal
            // as is, with no padding.
            header.Nc = header.Nc + 1;
            var ha1 = Md5Hash(header.Username + ":" + header.Realm + ":" + header.Password);
            var ha2 = Md5Hash(header.Method + ":" + header.ApiPath);
            // The response is MD5 of HA1:nonce:nc:cnonce:qop:HA2, where HA1 hashes the credentials
            // with the realm and HA2 hashes the method with the path. The same nc and cnonce
            // values are then placed in the header text below.
            var digestResponse = Md5Hash(String.Format("{0}:{1}:{2}:{3}:{4}:{5}", ha1, header.Nonce, header.Nc, header.Cnonce, header.Qop, ha2));

            return "Digest username=\"" + header.Username +
                    "\", realm=\"" + header.Realm +
                    "\", nonce=\"" + header.Nonce +
                    "\", uri=\"" + header.ApiPath +
                    "\", response=\"" + String.Format("{0}\", opaque=\"{1}\", qop={2}, nc={3}, cnonce=\"{4}\"", digestResponse, header.Opaque, header.Qop, header.Nc, header.Cnonce);
        }

        public string GetHeaderVar(string varName, string header)
        {
            try
            {
                // The quoted form is tried first: for qop="auth" it captures auth. The unquoted
                // pattern then catches qop=auth, stopping at a comma or whitespace. varName goes
                // into the pattern unescaped.
                var regHeader = new Regex(varName + "=\"([^\"]*)\"");
                var matchHeader = regHeader.Match(header);
                if (matchHeader.Success)
                    return matchHeader.Groups[1].Value;

                regHeader = new Regex(varName + "=([^,\\s]*)");
                matchHeader = regHeader.Match(header);
                if (matchHeader.Success)
                    return matchHeader.Groups[1].Value;

                // A missing field is thrown here only to be logged by the catch below, so callers
                // receive an empty string rather than an exception.
                throw new ApplicationException($"Header {varName} not found");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            return string.Empty;
        }

        public DigestAuthHeaderModel GetDigestHeaderModel(string ipAddress, string username, string password, string apiPath, string method)
        {
            // Challenge fields and Cnonce stay unset, so the first ExecuteRequest on a new model
            // is sent without an Authorization header.
            return new DigestAuthHeaderModel()
            {
                Username = username,
                Password = password,
                ApiPath = apiPath,
                IpAddress = ipAddress,
                Uri = new Uri("http://" + ipAddress + apiPath),
                Method = method
            };
        }

        public string ExecuteRequest(DigestAuthHeaderModel header) { return RequestExecution(header); }

        public string ExecuteRequest(DigestAuthHeaderModel header, string jsonContent) { return RequestExecution(header, jsonContent); }

        private string RequestExecution(DigestAuthHeaderModel header, string jsonContent = null)
        {
            string digestHeader = string.Empty;

            // A cached challenge is reused only when a cnonce exists and CnonceDate lies within
            // the last hour. Otherwise digestHeader stays empty.
            if (!string.IsNullOrEmpty(header.Cnonce))
            {
                DateTime now = DateTime.Now;
                if (now.Subtract(header.CnonceDate).TotalHours < 1)
                {
                    digestHeader = GetDigestHeader(header);
                }
            }
            string result;
            try
            {
                result = Request(header, digestHeader, jsonContent);
            }
            catch (WebException ex)
            {
                // Only a 401 leads to challenge handling. Any other error, including one with no
                // response, is logged and rethrown.
                if (ex.Response == null || ((HttpWebResponse)ex.Response).StatusCode != HttpStatusCode.Unauthorized)
                {
                    Logger.Error(ex.Message);
                    throw;
                }
                Logger.Info("First response to get the authentication infos");
                using (var challenge = (HttpWebResponse)ex.Response)
                {
                    digestHeader = ReceiveResponse(header, challenge);
                }
                // This retry is not caught here, so a second 401 or other failure reaches the
                // caller.
                result = Request(header, digestHeader, jsonContent);
            }
            return result;
        }

        private string Request(DigestAuthHeaderModel header, string digestHeader, string jsonContent)
        {
            string response = string.Empty;

            // Any method other than get, post or put matches no branch, so no request is sent and
            // an empty string is returned.
            var method = header.Method.ToLower();
            try
            {
                if (method.Equals("get"))
                {
                    response = RequestGet(header, digestHeader);
                }
                else if (method.Equals("post") || method.Equals("put"))
                {
                    response = RequestPost(header, header.Method, digestHeader, jsonContent);
                }
            }
            catch (WebException)
            {
                throw;
            }

            return response;
        }

        private string RequestPost(DigestAuthHeaderModel header, string method, string digestHeader, string jsonContent)
        {
            string result;
            var httpRequest = (HttpWebRequest)WebRequest.Create(header.Uri);
            httpRequest.ContentType = "application/json";
            httpRequest.Method = method;

            if (!String.IsNullOrEmpty(digestHeader))
            {
                httpRequest.Headers.Add("Authorization", digestHeader);
            }

            // The body is written before GetResponse is called. A null jsonContent writes nothing.
            using (var streamWriter = new StreamWriter(httpRequest.GetRequestStream()))
            {
                streamWriter.Write(jsonContent);
            }

            using (StreamReader stream = new StreamReader(((HttpWebResponse)httpRequest.GetResponse()).GetResponseStream()))
            {
                result = stream.ReadToEnd();
            }

            return result;
        }

        private string RequestGet(DigestAuthHeaderModel header, string digestHeader)
        {
            var httpRequest = (HttpWebRequest)WebRequest.Create(header.Uri);

            if (!String.IsNullOrEmpty(digestHeader))
            {
                httpRequest.Headers.Add("Authorization", digestHeader);
            }
            using (var httpResponse = (HttpWebResponse)httpRequest.GetResponse())
            using (var reader = new StreamReader(httpResponse.GetResponseStream()))
                return reader.ReadToEnd();
        }

        private string Md5Hash(string input)
        {
            // ASCII encoding turns each non-ASCII character into '?' before hashing.
            byte[] data = Encoding.ASCII.GetBytes(input);
            byte[] hash = MD5.Create().ComputeHash(data);
            StringBuilder result = new StringBuilder();

            foreach (var caracter in hash)
            {
                // Two lowercase hex digits per byte give a 32-character digest string.
                result.Append(caracter.ToString("x2"));
            }

            return result.ToString();
        }

        private string ReceiveResponse(DigestAuthHeaderModel header, HttpWebResponse response)
        {
            var authenticateHeader = response.Headers["WWW-Authenticate"];
            header.Realm = GetHeaderVar("realm", authenticateHeader);
            header.Nonce = GetHeaderVar("nonce", authenticateHeader);
            header.Opaque = GetHeaderVar("opaque", authenticateHeader);
            header.Qop = GetHeaderVar("qop", authenticateHeader);
            header.Nc = 0;
            // This gives a cnonce from 123400 up to 9999998, because NextSecureRandom excludes
            // maxValue.
            header.Cnonce = NextSecureRandom(123400, 9999999).ToString();
            // RequestExecution checks this timestamp for its one-hour reuse window.
            header.CnonceDate = DateTime.Now;
            return GetDigestHeader(header);
        }

        private static int NextSecureRandom(int minValue, int maxValue)
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            var range = (uint)(maxValue - minValue);
            // With the values above, range is 9876599. The random 32-bit value modulo range falls
            // in [0, range), which is then shifted by minValue.
            return minValue + (int)(BitConverter.ToUInt32(bytes, 0) % range);
        }
    }
}
