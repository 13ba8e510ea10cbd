/*
 * Links this toolbox's hardware models to a remote event service, reached per site through the
 * _torneTro provider. Each call first gets the site's login session from _loginManager, passes its
 * token to the provider's client and then blocks on the returned task, so callers get plain
 * synchronous results. Registration and update build a request from a HardwareAddModel, while
 * listing and state queries return what the service sends back. Errors are logged and not
 * rethrown: reads fall back to an empty list or null, and a failed registration writes a message
 * to the model's SaveStatusMessage.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Integration;
using ManagementToolbox.Providers.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Connector
{
    public class ConnectorManager : IConnectorManager
    {
        #region Settings

        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger("ConnectorManager");

        #endregion Settings

        #region Private Variables

        /// <summary>
        /// Both are injected, and each call looks up its session by site id rather than keeping one
        /// in this class.
        /// </summary>
        private readonly ILoginManager _loginManager;
        private readonly ITorneTroClientProvider _torneTro;

        #endregion // Private Variables

        #region Constructor

        public ConnectorManager(ILoginManager login, ITorneTroClientProvider torneTro)
        {
            _loginManager = login;
            _torneTro = torneTro;
        }

        #endregion Constructor

        #region Public Methods

        public void Reset()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns an empty list rather than null when the service call fails.
        /// </summary>
        public List<EventHardwareItem> GetAll(Guid siteId)
        {
            return GetHardwaresEventData(siteId);
        }

        /// <summary>
        /// Returns null when the request fails, so check the result before reading Address.
        /// </summary>
        public EventStateResponse GetEventServiceState(Guid siteId)
        {
            return InternalGetServiceState(siteId);
        }

        /// <summary>
        /// Related device ids combine the model's DeviceMembers with the cameras in its hardware's
        /// camera folder, and each Id must parse as a Guid or the FormatException lands in the
        /// general catch.
        /// </summary>
        public void RegisterEventListener(HardwareAddModel model)
        {
            try
            {
                Logger.Info($"RegisterEventListener for {model.Name} and IP: {model.IpAddress} has started.");
                var session = _loginManager.GetLoginSession(model.SiteId);
                // Ids are appended without removing duplicates; two members and three cameras give
                // a request with five ids.
                var relatedDevices = model.DeviceMembers.Select(x => Guid.Parse(x.Id)).ToList();
                relatedDevices.AddRange(model.Hardware.CameraFolder.Cameras.Select(x => Guid.Parse(x.Id)));

                var request = new EventHardwareItem
                {
                    HardwareId = model.Id,
                    Vendor = "Sample Vendor AB",
                    Model = "Halo Connector",
                    MacAddress = model.MacAddress,
                    IpAddress = model.IpAddress,
                    RelatedDeviceIds = relatedDevices.ToArray(),
                    EventNames = model.HaloModel.Eventgen.Events.Select(x => x.Id).ToList(),
                    CreatedBy = $"{session.LoginSettings.UserName} [{session.LoginSettings.UserIdentity}]"
                };

                // The returned task is waited on, so the "registered" log line follows the service's
                // answer. Failures inside the task reach the catch blocks here wrapped in an
                // AggregateException.
                var data = _torneTro.Events(model.SiteId).RegisterHardwareAsync(session.LoginSettings.Token, request, CancellationToken.None);
                data.Wait();
                Logger.Info($"RegisterEventListener for {model.Name} and IP: {model.IpAddress} has registered.");
            }
            catch (AggregateException ae)
            {
                Logger.Error($"RegisterEventListener for {model.Name} and IP: {model.IpAddress} is failed.");
                Logger.Error(ae.InnerExceptions);
                // The first inner exception is preferred because the AggregateException's own
                // message is a generic one. The method still returns normally, and the caller
                // reads the outcome from the model.
                model.SaveStatusMessage = $"Event registration failed: {ae.InnerException?.Message ?? ae.Message}";
            }
            catch (Exception ex)
            {
                Logger.Error($"RegisterEventListener for {model.Name} and IP: {model.IpAddress} is failed.");
                Logger.Error(ex.Message);
                model.SaveStatusMessage = $"Event registration failed: {ex.Message}";
            }
        }

        /// <summary>
        /// Unlike registration, only DeviceMembers feed RelatedDeviceIds here and camera-folder
        /// cameras are not added. Failures are only logged, and SaveStatusMessage is left
        /// unchanged.
        /// </summary>
        public void UpdatedRegisteredEvent(HardwareAddModel model)
        {
            try
            {
                Logger.Info($"UpdatedRegisteredEvent with for {model.Name} and IP: {model.IpAddress} and Id: {model.Id} has started.");
                var session = _loginManager.GetLoginSession(model.SiteId);
                var relatedDevices = model.DeviceMembers.Select(x => Guid.Parse(x.Id)).ToList();

                // CreatedBy uses "name @ identity" here, while registration uses "name
                // [identity]".
                var request = new UpdateEventListenerRequest
                {
                    HardwareId = model.Id,
                    RelatedDeviceIds = relatedDevices.ToArray(),
                    EventNames = model.HaloModel.Eventgen.Events.Select(x => x.Id).ToList(),
                    CreatedBy = $"{session.LoginSettings.UserName} @ {session.LoginSettings.UserIdentity}"
                };

                // This is waited on as well, so "finished" is logged after the service has
                // answered.
                var data = _torneTro.Events(model.SiteId).UpdateRegisteredHardwareAsync(session.LoginSettings.Token, request, CancellationToken.None);
                data.Wait();
                Logger.Info($"UpdatedRegisteredEvent with for {model.Name} and IP: {model.IpAddress} and Id: {model.Id} has finished.");
            }
            catch (AggregateException ae)
            {
                Logger.Error($"UpdatedRegisteredEvent with for {model.Name} and IP: {model.IpAddress} and Id: {model.Id} has failed.");
                Logger.Error(ae.InnerExceptions);
            }
            catch (Exception ex)
            {
                Logger.Error($"UpdatedRegisteredEvent with for {model.Name} and IP: {model.IpAddress} and Id: {model.Id} has failed.");
                Logger.Error(ex.Message);
            }
        }

        #endregion Public Methods

        #region Helper Methods

        private List<EventHardwareItem> GetHardwaresEventData(Guid siteId)
        {
            // The session is read outside the try, so an exception from the login manager is not
            // caught here and reaches the caller.
            var session = _loginManager.GetLoginSession(siteId);
            var items = new List<EventHardwareItem>();

            try
            {
                Logger.Info($"Get all registered event listeners for site {siteId} has started.");
                // .Result blocks until the list arrives. A faulted task surfaces as an
                // AggregateException, which is caught below and leaves items as the empty list
                // created above.
                items = _torneTro.Events(siteId).GetRegisteredHardwareAsync(session.LoginSettings.Token, CancellationToken.None).Result.ToList();
                Logger.Info($"Get all {items.Count} event listeners has finished.");
            }
            catch (AggregateException ae)
            {
                Logger.Error($"Fail with get event listeners.");
                Logger.Error(ae.InnerExceptions);
            }
            catch (Exception ex)
            {
                Logger.Error($"Fail with get event listeners.");
                Logger.Error(ex.Message);
            }

            return items;
        }

        private EventStateResponse InternalGetServiceState(Guid siteId)
        {
            var session = _loginManager.GetLoginSession(siteId);

            // Stays null if either catch block runs.
            EventStateResponse response = null;

            try
            {
                Logger.Info($"Get event service state has started.");
                // Uses the EventsState client, which is separate from the Events client used for
                // hardware registration.
                response = _torneTro.EventsState(siteId).GetServiceStateAsync(session.LoginSettings.Token, CancellationToken.None).Result;
                Logger.Info($"Get event service state done. Address is: { response.Address }");
            }
            catch (AggregateException ae)
            {
                Logger.Error($"Fail with get event service state.");
                Logger.Error(ae.InnerExceptions);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            return response;
        }

        #endregion Helper Methods
    }
}
