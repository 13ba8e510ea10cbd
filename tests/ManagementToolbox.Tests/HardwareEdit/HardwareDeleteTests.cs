/*
 * Deletes the Parking hardware together with an entry for hardware that does not exist on its
 * recording server, in both orders. Each test expects two records, one completed, and a single
 * result entry naming the missing hardware. Each also finds Parking gone from the store
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ManagementToolbox.Views;
using SiteStore;
using TaltaVo.Models;
using ManagementToolbox.Tests.Support;
using Xunit;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>Deleting hardware from its recording server.</summary>
    [Collection("SiteStore")]
    public class HardwareDeleteTests : IDisposable
    {
        private readonly HardwareSite _site = new HardwareSite();

        public void Dispose() => _site.Dispose();

        [Fact]
        public void HardwareIsDeletedAndMissingHardwareReported()
        {
            var parking = _site.Devices.First(d => d.HardwareName == "Parking");
            // Uses the same server as Parking but a fresh random hardware id, so no hardware on
            // the server matches it.
            var gone = new DeviceModel { ServerId = parking.ServerId, HardwareId = Guid.NewGuid().ToString(), HardwareName = "Gone", Uri = "http://10.9.9.9/" };

            WinFormsThread.Run(_ =>
            {
                using (var form = new HardwareDeleteForm())
                {
                    form.Initialize(_site.SiteId, _site.Controller, new[] { parking, gone });
                    var result = form.Delete(new BackgroundWorker { WorkerReportsProgress = true });

                    Assert.Equal(2, result.TotalRecords);
                    Assert.Equal(1, result.TotalComplete);
                    // Results lists only the entry that failed, not the completed deletion.
                    Assert.Equal("Gone", Assert.Single(result.Results).Name);
                }
            });

            // Read from the store after Run, once the form is disposed.
            Assert.DoesNotContain("Parking", Store.Read(d => d.SiteById(_site.SiteId).AllHardware.Select(h => h.Name).ToList()));
        }

        [Fact]
        public void HardwareListedAfterMissingHardwareIsStillDeleted()
        {
            var parking = _site.Devices.First(d => d.HardwareName == "Parking");
            var gone = new DeviceModel { ServerId = parking.ServerId, HardwareId = Guid.NewGuid().ToString(), HardwareName = "Gone", Uri = "http://10.9.9.9/" };

            WinFormsThread.Run(_ =>
            {
                using (var form = new HardwareDeleteForm())
                {
                    // The missing hardware comes first here, so the test shows that its failure
                    // does not stop the later deletion.
                    form.Initialize(_site.SiteId, _site.Controller, new[] { gone, parking });
                    var result = form.Delete(new BackgroundWorker { WorkerReportsProgress = true });

                    Assert.Equal(1, result.TotalComplete);
                    Assert.Equal("Gone", Assert.Single(result.Results).Name);
                }
            });

            Assert.DoesNotContain("Parking", Store.Read(d => d.SiteById(_site.SiteId).AllHardware.Select(h => h.Name).ToList()));
        }
    }
}
