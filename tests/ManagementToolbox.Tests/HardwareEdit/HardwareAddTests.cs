/*
 * Starts a simulated sensor on a loopback address and drives the add dialog through scan, login
 * and add. It then checks the store, the connector's event registration and an IP address import
 * on the new hardware. The first test opens the dialog as the listing does and does its work
 * inside the WhenOpen handler, keeping any failure to rethrow once the UI thread is done. The
 * second test initialises a dialog directly and checks that a wrong password leaves the scanned
 * sensor unconnected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ManagementToolbox.Enum;
using ManagementToolbox.Views;
using SiteStore;
using TaltaVo.Models;
using ManagementToolbox.Tests.Support;
using Xunit;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>Adding a Halo sensor: address scan, login, VMS add, sensor set-up, event registration.</summary>
    [Collection("SiteStore")]
    public class HardwareAddTests : IDisposable
    {
        private readonly HardwareSite _site = new HardwareSite();

        public void Dispose() => _site.Dispose();

        [Fact]
        public void SensorFoundByScanIsAddedSetUpAndRegistered()
        {
            // Set inside the dialog handler and rethrown after Run, with the original kept as the
            // inner exception.
            Exception failure = null;
            WinFormsThread.Run(owner =>
            {
                using (var sensor = new HaloSensor.Sensor("127.0.0.81", 80, "admin", "secret", "00:0f:7c:00:00:81"))
                {
                    sensor.Start();
                    // The site starts with no groups, so the groups listed below come from the
                    // dialog's own loading.
                    Assert.Empty(_site.Site.Groups);
                    // The dialog as the listing's Add button opens it, on a site whose groups were never loaded.
                    WinFormsThread.WhenOpen(f => f is HardwareAddForm, f =>
                    {
                        var form = (HardwareAddForm)f;
                        try
                        {
                            var groups = WinFormsThread.Field<System.Windows.Forms.CheckedListBox>(form, "_groupsListBox").Items.Cast<DeviceGroupModel>();
                            Assert.Contains(groups, g => g.Name == "Sensors");

                            // The same start and end address make a one-address range, and
                            // Assert.Single fails unless exactly one sensor answers.
                            var found = Assert.Single(form.Scan("127.0.0.81", "127.0.0.81", "admin", "secret"));
                            form.Login(found);
                            Assert.True(found.Connected);
                            Assert.Equal("00:0f:7c:00:00:81", found.MacAddress);

                            var server = _site.Recorder.RecordingServers(_site.SiteId).First();
                            var driver = server.HardwareDriverFolder.HardwareDrivers.First(d => d.Name.Contains("Halo"));
                            var result = form.Add(new[] { found }, server, driver, new List<DeviceGroupModel>());

                            Assert.Equal(NotificationType.MessageSuccess, found.SaveStatus);
                            Assert.Equal(1, result.TotalComplete);
                            // The sensor now sends its events to the site's event service, under its VMS name.
                            Assert.Contains("\"devicename\":\"Halo 00:0f:7c:00:00:81\"", sensor.SettingsJson);
                            // The event target address is written into the sensor's own settings
                            // as localhost.
                            Assert.Contains("\"address\":\"localhost\"", sensor.SettingsJson);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                        }
                        finally
                        {
                            // Closed in finally, so the dialog goes away even when an assertion
                            // fails.
                            form.Close();
                        }
                    });
                    HardwareAddForm.ShowAdd(owner, _site.SiteId, _site.Controller);
                }
            });
            if (failure != null) throw new Exception(failure.Message, failure);

            var hardware = Store.Read(d => d.SiteById(_site.SiteId).AllHardware.Single(h => h.Address.Contains("127.0.0.81")));
            Assert.Equal("Halo 00:0f:7c:00:00:81", hardware.Name);
            Assert.Equal("00:0f:7c:00:00:81", hardware.MacAddress);
            // Polls for up to 5000 ms until the connector lists the sensor's MAC address.
            Assert.True(SpinWait.SpinUntil(() => _site.Connector.GetAll(_site.SiteId).Any(e => e.MacAddress == "00:0f:7c:00:00:81"), 5000));

            // The IP address import on the added sensor: the import template lists it and a changed address is applied.
            _site.LoadDevices();
            var file = Path.Combine(Path.GetTempPath(), "hw-add-" + Guid.NewGuid().ToString("N") + ".xlsx");
            // HardwareId is a string, so it is compared case-insensitively with the Guid's text.
            // One matching device is enough for the template.
            var template = _site.SettingsDialog.Import.GetSampleTemplate(_site.Devices.Where(d => string.Equals(d.HardwareId, hardware.Id.ToString(), StringComparison.OrdinalIgnoreCase)).Take(1).ToList());
            // Row 2 is the device's row: column A holds its MAC address and column B the address
            // to apply.
            Assert.Equal("00:0f:7c:00:00:81", template.Worksheet(1).Cell("A2").GetString());
            template.Worksheet(1).Cell("B2").Value = "127.0.0.85";
            template.SaveAs(file);
            WinFormsThread.Run(_ =>
            {
                using (var form = new ImportFileForm())
                {
                    form.Initialize(_site.SiteId, _site.SettingsDialog, _site.Devices);
                    // Validate counts the one changed row, and Apply then returns one entry for
                    // it.
                    Assert.Equal(1, form.Validate(file).TotalComplete);
                    Assert.Single(form.Apply());
                }
            });
            File.Delete(file);
            // The imported bare IP is stored as a URL with a scheme and a trailing slash.
            Assert.Equal("http://127.0.0.85/", Store.Read(d => d.SiteById(_site.SiteId).AllHardware.Single(h => h.Id == hardware.Id).Address));
        }

        [Fact]
        public void WrongPasswordLeavesTheSensorUnconnected()
        {
            WinFormsThread.Run(_ =>
            {
                using (var sensor = new HaloSensor.Sensor("127.0.0.82", 80, "admin", "secret", "00:0f:7c:00:00:82"))
                using (var form = new HardwareAddForm())
                {
                    sensor.Start();
                    form.Initialize(_site.SiteId, _site.Controller);
                    // With a null end address only the start address is scanned, as the single
                    // result shows.
                    var found = Assert.Single(form.Scan("127.0.0.82", null, "admin", "wrong"));
                    form.Login(found);
                    Assert.False(found.Connected);
                    // The sensor counted at least one rejected request, so the login did reach it
                    // with the wrong password.
                    Assert.True(sensor.Unauthorized > 0);
                }
            });
        }
    }
}
