/*
 * Wraps a site's report-scheduling service calls so callers get plain results instead of
 * exceptions. Most methods first fetch the site's login session for its token, then call the
 * site-specific client from the provider and block on the task's Result. Failures are caught and
 * logged: list loaders then return an empty list, create, update and delete return an error
 * message (empty string on success), and the download returns null. Apart from the two injected
 * dependencies and the logger, no state is kept between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaVo.API.Client;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Providers.Client;

namespace ManagementToolbox.Managers.Scheduling
{
    /// <summary>
    /// Provides implementation for <see cref="IScheduledReportsManager"/>
    /// </summary>
    public class ScheduledReportsManager : IScheduledReportsManager
    {
        #region private fields

        /// <summary>
        /// Source of the per-site login session whose token is passed to each scheduler call.
        /// </summary>
        private readonly ILoginManager _login;

        /// <summary>
        /// Hands out the site's scheduler and download clients; they are requested again on every
        /// call rather than cached here.
        /// </summary>
        private readonly ITorneTroClientProvider _torneTro;

        #endregion
        #region properties

        /// <summary>
        /// Will hold a reference to the logger
        /// </summary>
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region constructor
        /// <summary>
        /// Initialize the manager
        /// </summary>
        /// <param name="login"></param>
        /// <param name="torneTro"></param>
        public ScheduledReportsManager(ILoginManager login, ITorneTroClientProvider torneTro)
        {
            // Stored without null checks, so a null dependency only shows up on first use, where
            // the catch blocks turn it into a logged failure.
            _login = login;
            _torneTro = torneTro;
        }

        #endregion

        #region public methods
        /// <summary>
        /// Loads all scheduled reports of a site
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns>List of scheduled reports</returns>
        public List<DeviceReportSubscription> GetAll(Guid siteId)
        {
            // Starts as an empty list so a failure still returns a list, never null; callers
            // cannot tell a failure from a site with no scheduled reports.
            var result = new List<DeviceReportSubscription>();
            try
            {
                Logger.Info($"Loading all saved reports for site {siteId}.");

                var login = _login.GetLoginSession(siteId);
                // Result blocks until the call finishes and rethrows a task fault as
                // AggregateException. An exception thrown before a task exists, such as from the
                // session lookup or reading a null token path, is not wrapped and lands in the
                // general catch instead.
                result = _torneTro.ReportScheduler(siteId).GetAsync(login.LoginSettings.Token).Result.ToList();
                
                Logger.Info($"Loading all saved reports for site {siteId} completed.");
            }
            catch (AggregateException ag)
            {
                // Only the first inner exception is logged, at Debug level, while the Error entry
                // carries the generic text.
                Logger.Debug(ag.InnerException);
                Logger.Error($"Loading all saved reports for site {siteId} failed. " +
                             "This could be the result of the API not having been updated on the site.");
            }
            catch (Exception ex)
            {
                Logger.Error($"Loading all saved reports for site {siteId} failed. {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Creates a new scheduled report
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="model"></param>
        /// <returns>empty string or error description string</returns>
        public string Create(Guid siteId, SubscriptionOfDeviceReportOptions model)
        {
            // Empty string is the success signal, so callers should treat any non-empty value as
            // an error message to show.
            var result = string.Empty;
            try
            {
                Logger.Info($"Creating new report: '{model.Name}'.");

                var login = _login.GetLoginSession(siteId);
                // The new subscription id is only logged; callers receive an empty string, not the
                // id.
                var subscriptionId = _torneTro.ReportScheduler(siteId).CreateAsync(login.LoginSettings.Token, model).Result;

                Logger.Info($"Report '{model.Name}' scheduled, subscription id: '{subscriptionId}'.");
            }
            catch (AggregateException ag)
            {
                Logger.Debug(ag.InnerException);
                // Both catch branches build the same user-facing text; only the logged detail
                // differs.
                result = $"Failed to create report {model.Name}!";
                Logger.Error($"{result}");
            }
            catch (Exception ex)
            {
                result = $"Failed to create report {model.Name}!";
                Logger.Error($"{result} Message: {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Updates an existing scheduled report
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="subscriptionId"></param>
        /// <param name="model"></param>
        /// <returns>empty string or error description string</returns>
        public string Update(Guid siteId, Guid subscriptionId, SubscriptionOfDeviceReportOptions model)
        {
            var result = string.Empty;
            try
            {
                Logger.Info($"Updating report with name: '{model.Name}' and id: '{subscriptionId}'.");

                var login = _login.GetLoginSession(siteId);
                // Blocking on Result is what makes the method wait for the update to finish before
                // logging completion and returning success.
                var response = _torneTro.ReportScheduler(siteId).UpdateAsync(subscriptionId, login.LoginSettings.Token, model).Result;

                Logger.Info($"Update report with name: {model.Name} and id: '{subscriptionId}' completed.");
            }
            catch (AggregateException ag)
            {
                Logger.Debug(ag.InnerException);
                // The text says save rather than update, matching what a caller shows to the user.
                result = $"Failed to save report {model.Name}!";
                Logger.Error($"{result}, Id: {subscriptionId}.");
            }
            catch (Exception ex)
            {
                result = $"Failed to save report {model.Name}!";
                Logger.Error($"{result}, Id: {subscriptionId}. Message: {ex.Message}"); ;
            }

            return result;
        }

        /// <summary>
        /// Deletes an existing scheduled report
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="subscriptionId"></param>
        /// <returns>empty string or error description string</returns>
        public string Delete(Guid siteId, Guid subscriptionId)
        {
            var result = string.Empty;
            try
            {
                Logger.Info($"Deleting report with id: '{subscriptionId}'.");

                var login = _login.GetLoginSession(siteId);
                // The id logged below is the one the service returned, not the subscriptionId that
                // was passed in.
                var deleteId = _torneTro.ReportScheduler(siteId).DeleteAsync(subscriptionId, login.LoginSettings.Token).Result;

                Logger.Info($"Delete report with id: '{deleteId}'.");
            }
            catch (AggregateException ag)
            {
                Logger.Debug(ag.InnerException);
                result = "Failed to delete report!";
                Logger.Error($"{result} Id: {subscriptionId}.");
            }
            catch (Exception ex)
            {
                result = "Failed to delete report!";
                Logger.Error($"{result} Id: {subscriptionId}. Message: {ex.Message}"); ;
            }

            return result;
        }

        /// <summary>
        /// Downloads a report
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="subscriptionId"></param>
        /// <param name="reportRunId"></param>
        /// <returns>the downloaded report file or null</returns>
        public FileResponse DownloadReport(Guid siteId, Guid subscriptionId, Guid reportRunId)
        {
            // Stays null on any exception and also when the client itself returns null, so null is
            // the only failure signal.
            FileResponse result = null;
            try
            {
                Logger.Info($"Downloading report with subscription id: '{subscriptionId}' and report run id: '{reportRunId}'.");

                // No login session or token is fetched here; the run id alone picks the file, and
                // subscriptionId is used only in log text.
                result = _torneTro.ReportDownload(siteId).DownloadAsync(reportRunId).Result;     

                // A null result is logged through Info as a failed status rather than through
                // Error, and null is then returned.
                var downloaded = result != null ? "Completed" : $"Failed for report with subscription id: '{subscriptionId}' and report run id: '{reportRunId}'."; 
                Logger.Info($"Download status: {downloaded}");
            }
            catch (AggregateException ag)
            {
                Logger.Debug(ag.InnerException);
                Logger.Error($"Failed to download report with subscription id: '{subscriptionId}' and report run id: '{reportRunId}'!");
            }
            catch (Exception ex)
            {
                // Unlike the aggregate branch, this message leaves out the report run id.
                Logger.Error($"Failed to download report with subscription id: '{subscriptionId}'! Message: {ex.Message}"); ;
            }

            return result;
        }

        /// <summary>
        /// Loads all scheduled report runs, with names
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns>List of named report runs</returns>
        public List<DeviceReportRuns> GetAllReportRuns(Guid siteId)
        {
            // Empty list on failure, as in GetAll, so a failed load looks like a site with no
            // completed runs.
            var result = new List<DeviceReportRuns>();
            try
            {
                var login = _login.GetLoginSession(siteId);
                // Loads only completed runs for the whole site; the site id selects the client and
                // the token authorizes the call.
                result = _torneTro.ReportScheduler(siteId).GetAllCompletedRunsAsync(login.LoginSettings.Token)
                    .Result.ToList();
            }
            catch (AggregateException ag)
            {
                Logger.Debug(ag.InnerException);
                // An aggregate failure here is treated as a likely outdated API on the site, the
                // same reasoning as in GetAll.
                Logger.Error($"Failed to load report runs for site: {siteId}. Is the API up to date on the site?");
            }
            catch (Exception ex)
            {
                // This message omits the site id and appends only the exception message.
                Logger.Error($"Failed to load report runs. " + ex.Message);
            }

            return result;
        }
        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
        }

        #endregion
    }
}
