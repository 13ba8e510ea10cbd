using System;
using System.Linq;
using ManagementToolbox.Controllers.Application;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Tests.Support;
using SiteStore;

namespace ManagementToolbox.Tests.Toolbox
{
    /// <summary>The logged-in stand-in main site and the program's application controller (IApplicationController).</summary>
    public sealed class ToolboxSite : SiteFixture
    {
        /// <param name="email">The e-mail provider to use instead of the program's (which sends through SMTP).</param>
        public ToolboxSite(IEmailProvider email = null) : base(c => { if (email != null) c.RegisterInstance(email); })
        {
        }

        public IApplicationController Controller => Get<IApplicationController>();

        /// <summary>Changes the stored camera of that name (the stand-in VMS content).</summary>
        public Guid SetCameraResponding(string name, bool responding) => Store.Write(d =>
        {
            var camera = d.SiteById(SiteId).RecordingServers.SelectMany(s => s.Hardware).SelectMany(h => h.Devices)
                .First(c => c.Kind == DeviceKind.Camera && c.Name == name);
            camera.Responding = responding;
            return camera.Id;
        });

        /// <summary>Starts or stops the stored recording server of that name.</summary>
        public void SetServerRunning(string name, bool running) => Store.Write(d =>
        {
            d.SiteById(SiteId).RecordingServers.First(s => s.Name == name).Running = running;
        });
    }
}
