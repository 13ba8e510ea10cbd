/*
 * Declares digest authentication support. It builds a header model from an address, credentials,
 * API path and method, renders the header string, reads a named header variable, and executes
 * requests with or without JSON content.
 */
using ManagementToolbox.Models.Integration;

namespace ManagementToolbox.Providers.Security
{
    public interface IDigestAuthHeaderProvider : IBaseProvider
    {
        string GetDigestHeader(DigestAuthHeaderModel header);
        string GetHeaderVar(string varName, string header);

        DigestAuthHeaderModel GetDigestHeaderModel(string ipAddress, string username, string password, string apiPath,
            string method);

        string ExecuteRequest(DigestAuthHeaderModel header);
        string ExecuteRequest(DigestAuthHeaderModel header, string jsonContent);
    }
}
