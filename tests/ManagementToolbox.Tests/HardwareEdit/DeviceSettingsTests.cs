using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ManagementToolbox.Views;
using SiteStore;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Tests.Support;
using Xunit;

namespace ManagementToolbox.Tests.HardwareEdit
{
    /// <summary>J20: bulk edit of stream settings in the device settings dialog.</summary>
    [Collection("SiteStore")]
    public class DeviceSettingsTests : IDisposable
    {
        private readonly HardwareSite _site = new HardwareSite();

        public void Dispose() => _site.Dispose();

        [Fact]
        public void ChangedCodecIsWrittenToTheDriverSettings()
        {
            var camera = _site.Devices.First(d => d.HardwareName == "Halo Sensor 1" && d.Name == "Halo Sensor 1");
            // The codec options the driver offers for the stream, as the management service gives them.
            _site.Data.Sites[_site.SiteId].Hardware.First(h => h.Id == camera.HardwareId).Streams = new List<StreamDefinition>
            {
                new StreamDefinition { Name = "Video stream 1", CodecTypeList = new List<SettingDefinition>
                {
                    new SettingDefinition { Name = "codec", DisplayName = "H.264", SettingValue = "H.264", DefaultValue = "H.264" },
                    new SettingDefinition { Name = "codec", DisplayName = "H.265", SettingValue = "H.265", DefaultValue = "H.264" }
                } }
            };

            WinFormsThread.Run(_ =>
            {
                using (var form = new DeviceSettingsForm())
                {
                    form.InitializeData(_site.SiteId, _site.SettingsDialog, new[] { camera });
                    form.InitializeViews();

                    var rows = form.VisibleRows(0);
                    Assert.Equal(8, rows.Count); // 2 streams x codec, frame rate, resolution, streaming mode
                    var codec = rows.Single(r => r.SettingType == SettingType.Codec && r.Row.StreamName == "Video stream 1");
                    Assert.Equal("H.264", codec.OriginalValue);
                    form.SetValue(new[] { codec }, "H.265");
                    var fps = rows.Single(r => r.SettingType == SettingType.FPS && r.Row.StreamName == "Video stream 2");
                    form.SetValue(new[] { fps }, "5");

                    var result = form.SaveSettings(new BackgroundWorker { WorkerReportsProgress = true });
                    Assert.Equal(1, result.TotalComplete);
                    // No frame rate option is known for stream 2, so that change is reported, not written.
                    Assert.Contains(result.Results, r => r.GroupingName == "Video stream 2");
                }
            });

            var properties = Store.Read(d => d.SiteById(_site.SiteId).AllHardware.First(h => h.Name == "Halo Sensor 1").Devices[0].SettingGroups[0].Properties);
            Assert.Equal("H.265", properties["0/Codec/codec"]);
        }
    }
}
