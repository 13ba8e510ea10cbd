// Stand-in for the maker's library TaltaVo: edge commands to a site's hardware, checked in-process against
// the stand-in VMS content (SiteStore) and noted in the site's command log there.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Sends reboot, autofocus and zoom commands to hardware of a site.</summary>
    public class HardwareCommandClient
    {
        private const string Record = "HardwareCommands";

        private readonly HttpClient _httpClient;

        public HardwareCommandClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task RebootAsync(Guid hardwareId, string token) => Send(hardwareId, token, "Reboot", null);

        public Task AutofocusAsync(Guid hardwareId, string token) => Send(hardwareId, token, "Autofocus", null);

        public Task ZoomAsync(Guid hardwareId, int value, string token) => Send(hardwareId, token, "Zoom", value);

        private Task Send(Guid hardwareId, string token, string command, int? value) =>
            SiteApi.ChangeAsync<List<HardwareCommand>, bool>(_httpClient, token, Record, (log, site) =>
            {
                var hardware = site.FindHardware(hardwareId) ?? throw SiteApi.NotFound($"No hardware {hardwareId}.");
                if (!hardware.Enabled) throw SiteApi.Failure("409 (Conflict)", $"{hardware.Name} is disabled.");
                log.Add(new HardwareCommand { HardwareId = hardwareId, Command = command, Value = value, SentUtc = DateTime.UtcNow });
                // Only the latest commands are kept.
                if (log.Count > 100) log.RemoveRange(0, log.Count - 100);
                return true;
            });

        /// <summary>A command sent to hardware.</summary>
        private class HardwareCommand
        {
            public Guid HardwareId { get; set; }
            public string Command { get; set; }
            public int? Value { get; set; }
            public DateTime SentUtc { get; set; }
        }
    }
}
