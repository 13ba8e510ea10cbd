/*
 * Keeps, for each site Guid, one HttpClient and at most one instance of each API client type built
 * on it. InitializeSite must run first for a site, because it creates that HttpClient with a
 * ten-minute timeout and the site's base URI. Until then every accessor returns null. Each
 * accessor creates its client on first request and returns the same instance afterwards, so all
 * clients of one site share one HttpClient. Each dictionary is locked on itself, nothing is ever
 * removed, and Reset does nothing.
 */
using TaltaVo.API.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace ManagementToolbox.Providers.Client
{
    /// <summary>The TorneTroClientProvider class.</summary>
    public class TorneTroClientProvider : ITorneTroClientProvider, IBaseProvider
    {
        /// <summary>
        /// One cache per client type, all keyed by site id and filled lazily by the matching
        /// accessor.
        /// </summary>
        private Dictionary<Guid, EventsUpdateClient> eventUpdateClientDictByRoot;
        private Dictionary<Guid, EventsStateClient> eventStateClientDictByRoot;
        private Dictionary<Guid, DeviceReportSubscriptionClient> reportSchedulerDictByRoot;
        private Dictionary<Guid, ExcelDownloadClient> reportDownloadDictByRoot;
        private Dictionary<Guid, MilestoneDataSourceClient> milestoneDataSourceClientDictByRoot;
        private Dictionary<Guid, HardwareCommandClient> hardwareCommandClientDictByRoot;
        private Dictionary<Guid, ServiceStatusClient> serviceStatusClientDictByRoot;
        /// <summary>
        /// The shared HttpClient for each site. Whether a key exists here decides whether any
        /// accessor builds a client for that site.
        /// </summary>
        private Dictionary<Guid, HttpClient> httpClientByRootDict;
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>Initializes a new instance of the <see cref="TorneTroClientProvider"/> class.</summary>
        public TorneTroClientProvider()
        {
            // All dictionaries are created here, so the locks and lookups in the accessors never
            // meet a null field.
            eventUpdateClientDictByRoot = new Dictionary<Guid, EventsUpdateClient>();
            eventStateClientDictByRoot = new Dictionary<Guid, EventsStateClient>();
            reportSchedulerDictByRoot = new Dictionary<Guid, DeviceReportSubscriptionClient>();
            reportDownloadDictByRoot = new Dictionary<Guid, ExcelDownloadClient>();
            milestoneDataSourceClientDictByRoot = new Dictionary<Guid, MilestoneDataSourceClient>();
            hardwareCommandClientDictByRoot = new Dictionary<Guid, HardwareCommandClient>();
            serviceStatusClientDictByRoot = new Dictionary<Guid, ServiceStatusClient>();
            httpClientByRootDict = new Dictionary<Guid, HttpClient>();
        }//eof ctor

        /// <summary>Returns the EventsState API client.</summary>
        /// <param name=siteId">The site identifier.</param>
        /// <returns>The EventsState API client.</returns>
        public EventsStateClient EventsState(Guid siteId)
        {
            // This lock only checks that the site was initialized and is released before the
            // client lock is taken, so no method holds two of these locks at once.
            lock (httpClientByRootDict)
            {
                if (!httpClientByRootDict.ContainsKey(siteId))
                {
                    return null;
                }   
            }
            lock (eventStateClientDictByRoot)
            {
                // Checking and adding under one lock means two threads asking for the same site at
                // once get the same instance, not two.
                if (eventStateClientDictByRoot.ContainsKey(siteId))
                {
                    return eventStateClientDictByRoot[siteId];
                }
                // This lookup runs outside the HttpClient lock. It relies on sites never being
                // removed once InitializeSite has added them.
                var newClient = new EventsStateClient(httpClientByRootDict[siteId]);
                eventStateClientDictByRoot.Add(siteId, newClient);
                return newClient;
            }
        }//eof EventsState()

        /// <summary>Returns the Events API client.</summary>
        /// <param name=siteId">The site identifier.</param>
        /// <returns>The Events API client.</returns>
        public EventsUpdateClient Events(Guid siteId)
        {
            lock (httpClientByRootDict)
            {
                if (!httpClientByRootDict.ContainsKey(siteId))
                {
                    return null;
                }
            }
            lock (eventUpdateClientDictByRoot)
            {
                if (eventUpdateClientDictByRoot.ContainsKey(siteId))
                {
                    return eventUpdateClientDictByRoot[siteId];
                }
                // Same pattern as EventsState, caching one EventsUpdateClient per site.
                var newClient = new EventsUpdateClient(httpClientByRootDict[siteId]);
                eventUpdateClientDictByRoot.Add(siteId, newClient);
                return newClient;
            }
        }//eof Events()

        /// <summary>Returns the ReportScheduler API client.</summary>
        /// <param name=siteId">The site identifier.</param>
        /// <returns>The ReportScheduler API client.</returns>
        public DeviceReportSubscriptionClient ReportScheduler(Guid siteId)
        {
            lock (httpClientByRootDict)
            {
                if (!httpClientByRootDict.ContainsKey(siteId))
                {
                    return null;
                }
            }
            lock (reportSchedulerDictByRoot)
            {
                if (reportSchedulerDictByRoot.ContainsKey(siteId))
                {
                    return reportSchedulerDictByRoot[siteId];
                }
                // The ReportScheduler accessor hands out a DeviceReportSubscriptionClient and
                // caches it per site like the others.
                var newClient = new DeviceReportSubscriptionClient(httpClientByRootDict[siteId]);
                reportSchedulerDictByRoot.Add(siteId, newClient);
                return newClient;
            }
        }//eof ReportScheduler()

        /// <summary>Returns the ReportDownload API client.</summary>
        /// <param name=siteId">The site identifier.</param>
        /// <returns>The ReportDownload API client.</returns>
        public ExcelDownloadClient ReportDownload(Guid siteId)
        {
            lock (httpClientByRootDict)
            {
                if (!httpClientByRootDict.ContainsKey(siteId))
                {
                    return null;
                }
            }
            lock (reportDownloadDictByRoot)
            {
                if (reportDownloadDictByRoot.ContainsKey(siteId))
                {
                    return reportDownloadDictByRoot[siteId];
                }
                // The ReportDownload accessor hands out an ExcelDownloadClient, cached per site.
                var newClient = new ExcelDownloadClient(httpClientByRootDict[siteId]);
                reportDownloadDictByRoot.Add(siteId, newClient);
                return newClient;
            }
        }//eof ReportDownload()

        /// <summary>
        /// Same null-until-initialized and create-once pattern, for the data source client.
        /// </summary>
        public MilestoneDataSourceClient MilestoneDataSource(Guid siteId)
        {
            lock (httpClientByRootDict)
            {
                if (!httpClientByRootDict.ContainsKey(siteId))
                {
                    return null;
                }
            }
            lock (milestoneDataSourceClientDictByRoot)
            {
                if (milestoneDataSourceClientDictByRoot.ContainsKey(siteId))
                {
                    return milestoneDataSourceClientDictByRoot[siteId];
                }
                var newClient = new MilestoneDataSourceClient(httpClientByRootDict[siteId]);
                milestoneDataSourceClientDictByRoot.Add(siteId, newClient);
                return newClient;
            }
        }//eof MilestoneDataSource()

        /// <summary>
        /// The method has the same name as the type it returns and follows the same create-once
        /// pattern.
        /// </summary>
        public HardwareCommandClient HardwareCommandClient(Guid siteId)
        {
            lock(httpClientByRootDict)
            {
                if (!httpClientByRootDict.ContainsKey(siteId))
                {
                    return null;
                }
            }
            lock (hardwareCommandClientDictByRoot)
            {
                if (hardwareCommandClientDictByRoot.ContainsKey(siteId))
                {
                    return hardwareCommandClientDictByRoot[siteId];
                }
                var newClient = new HardwareCommandClient(httpClientByRootDict[siteId]);
                hardwareCommandClientDictByRoot.Add(siteId, newClient);
                return newClient;
            }
        }//eof HardwareCommandClient()

        /// <summary>Returns the ServiceStatus API client.</summary>
        /// <param name="siteId">The site identifier.</param>
        /// <returns>The ServiceStatus API client.</returns>
        public ServiceStatusClient ServiceStatusClient(Guid siteId)
        {
            // Same pattern. An unknown site returns null before the service status cache is
            // touched.
            lock (httpClientByRootDict)
            {
                if (!httpClientByRootDict.ContainsKey(siteId))
                    return null;
            }
            lock (serviceStatusClientDictByRoot)
            {
                if (serviceStatusClientDictByRoot.ContainsKey(siteId))
                {
                    return serviceStatusClientDictByRoot[siteId];
                }
                var newClient = new ServiceStatusClient(httpClientByRootDict[siteId]);
                serviceStatusClientDictByRoot.Add(siteId, newClient);
                return newClient;
            }
        }

        /// <summary>Initializes the site.</summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="uri">The URI.</param>
        public void InitializeSite(Guid siteId, Uri uri)
        {
            // A repeated call for a known site returns without change, so the first URI wins. For
            // example, calls with uri1 and then uri2 for the same site keep uri1 and every client
            // already built on it.
            lock (httpClientByRootDict)
            {
                if (httpClientByRootDict.ContainsKey(siteId))
                    return;
                HttpClient httpClient = new HttpClient();
                // Ten minutes instead of the HttpClient default of 100 seconds. This applies to
                // every request made by every client of the site.
                httpClient.Timeout = new TimeSpan(0, 10, 0);
                httpClient.BaseAddress = uri;
                httpClientByRootDict.Add(siteId, httpClient);
            }
        }//eof InitializeSite

        /// <summary>Resets this instance.</summary>
        public void Reset()
        {
        }//eof Reset()

    }//eof class TorneTroClientProvider

}//eof namespace ManagementToolbox.Providers.Client
