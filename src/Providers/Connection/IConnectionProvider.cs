/*
 * Declares connection handling for data sources. It covers SDK login and connection tests from a
 * ConnectionRequest, and building requests or connection details from data source resources or add
 * models. It also gives HttpClient instances from an address or Uri, API URIs, and a ping test.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Managers;
using System;
using System.Net.Http;

namespace ManagementToolbox.Providers.Connection
{
    public interface IConnectionProvider : IBaseManager
    {
        ConnectionDetails LoginMilestoneSdk(ConnectionRequest request);
        bool TestConnection(ConnectionRequest request);

        ConnectionRequest GetConnectionRequest(MilestoneDataSourceResource dataSource);
        ConnectionDetails GetConnection(MilestoneDataSourceResource dataSource);
        ConnectionDetails GetConnection(MilestoneDataSourceAddModel addSource);
        HttpClient GetHttpClientInstance(string serverAddress);
        HttpClient GetHttpClientInstance(Uri uri);
        Uri GetApiConnectionUri(string serverAddress);

        bool PingTest(string serverAddress);
    }
}
