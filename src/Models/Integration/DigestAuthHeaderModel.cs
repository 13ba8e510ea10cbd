/*
 * Holds the values needed to build an HTTP Digest authentication header: the credentials, the
 * target address, path and method, the server's challenge fields, and the client nonce with its
 * date and count. It is data only.
 */
using System;

namespace ManagementToolbox.Models.Integration
{
    public class DigestAuthHeaderModel
    {
        public DigestAuthHeaderModel() { }

        public string Username { get; set; }
        public string Password { get; set; }
        public string ApiPath { get; set; }
        public string IpAddress { get; set; }
        public Uri Uri;
        public string Method { get; set; }
        public string Realm { get; set; }
        public string Nonce { get; set; }
        public string Opaque { get; set; }
        public string Qop { get; set; }
        public string Cnonce { get; set; }
        public DateTime CnonceDate { get; set; }
        public int Nc { get; set; }
    }
}
