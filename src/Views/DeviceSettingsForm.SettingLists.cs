/*
 * Builds per-stream setting rows for a set of devices and keeps two combo boxes filtering each
 * other in a device settings form. InitSettings walks every stream of every device and asks
 * GetSettingRowModel for one row per setting kind, resolving each device's hardware through a
 * growing local cache before falling back to the site data. InitCamera prepares the stream list
 * with a leading entry that stands for all streams. The two SelectedIndexChanged handlers rebuild
 * one combo from the other's selection, then redraw the grid. The shared updating flag stops those
 * rebuilds from re-entering the handlers.
 */
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Device;
using ManagementToolbox.Models;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace ManagementToolbox.Views
{
    public partial class DeviceSettingsForm : Form
    {
        void InitSettings(IEnumerable<DeviceModel> devices)
        {
            // The flag stays set while the four lists are rebuilt and is cleared at the end.
            dataLoaded = true;

            settingCodec = new List<SettingRowModel>();
            settingFps = new List<SettingRowModel>();
            settingsResolution = new List<SettingRowModel>();
            settingStream = new List<SettingRowModel>();

            foreach (var device in devices)
            {
                foreach (var deviceStream in device.StreamsAvailable)
                {
                    // The sites cache is searched first; only a miss reaches the site's hardware
                    // collection, and only a found item is cached, so hardware may still be null
                    // for the row builders.
                    var hardware = sites.FirstOrDefault(h => h.HardwareId == device.HardwareId);
                    if (hardware == null)
                    {
                        hardware = controller.Data.Sites[siteId].Hardware.FirstOrDefault(h => h.HardwareId == device.HardwareId);
                        if (hardware != null)
                        {
                            sites.Add(hardware);
                        }
                    }
                    settingCodec.Add(GetSettingRowModel(hardware, device, deviceStream, SettingType.STREAM));
                    settingFps.Add(GetSettingRowModel(hardware, device, deviceStream, SettingType.FPS));
                    settingsResolution.Add(GetSettingRowModel(hardware, device, deviceStream, SettingType.RESOLUTION));
                    settingStream.Add(GetSettingRowModel(hardware, device, deviceStream, SettingType.MODE));
                }
            }
            // The codec rows become the active settings after loading.
            settings = settingCodec;

            dataLoaded = false;
        }

        /// <summary>
        /// Fills the current and default display values and the definition list for one setting
        /// kind, then wraps them in a row that starts selected.
        /// </summary>
        SettingRowModel GetSettingRowModel(HardwareModel hardware, DeviceModel device, DeviceStreamModel stream, SettingType type)
        {
            var stCurrentValue = string.Empty;
            var stDefaultValue = string.Empty;
            string defaultValue = null;
            List<SettingDefinition> settingDefinitions = new List<SettingDefinition>();

            switch (type)
            {
                case SettingType.STREAM:
                    // For ONVIF drivers the codec comes from the stream name alone, and the
                    // hardware definitions are not read.
                    if (device.DriverName.ToLower().Contains("onvif"))
                    {
                        var multicast = stream.Name.ToLower().Contains("multicast");
                        var unicast = stream.Name.Contains("不使用多重傳播") || stream.Name.Contains("Unicast");
                        // "H264 (Primary)" results only when the name passes both the multicast
                        // and the unicast test; every other name gets "H264 (Secondary)".
                        var codec = multicast && unicast ? "H264 (Primary)" : "H264 (Secondary)";
                        stCurrentValue = codec;
                        stDefaultValue = codec;
                    }
                    else
                    {
                        // Null hardware, a missing stream name or a missing list leaves the
                        // definitions, current and default values all null.
                        settingDefinitions = hardware?.Streams?.FirstOrDefault(x => x.Name.Equals(stream.Name))?.CodecTypeList;
                        defaultValue = settingDefinitions?.FirstOrDefault()?.DefaultValue;
                        // The current value is the display name of the first definition whose
                        // setting value contains the stream's codec text.
                        stCurrentValue = settingDefinitions?.FirstOrDefault(x => x.SettingValue.Contains(stream.Codec))?.DisplayName;
                        stDefaultValue = settingDefinitions?.FirstOrDefault(x => x.SettingValue == defaultValue)?.DisplayName;
                    }
                    break;
                case SettingType.FPS:
                    settingDefinitions = hardware?.Streams?.FirstOrDefault(x => x.Name.Equals(stream.Name))?.FpsList;
                    stCurrentValue = stream.Fps;
                    // ONVIF devices take the default from the definition containing "MaximumFPS";
                    // other drivers take it from the first definition.
                    stDefaultValue = device.DriverName.ToLower().Contains("onvif") ? settingDefinitions?.FirstOrDefault(x => x.SettingValue.Contains("MaximumFPS"))?.DefaultValue : settingDefinitions?.FirstOrDefault()?.DefaultValue;
                    break;
                case SettingType.RESOLUTION:
                    settingDefinitions = hardware?.Streams?.FirstOrDefault(x => x.Name.Equals(stream.Name))?.ResolutionTypeList;
                    defaultValue = settingDefinitions?.FirstOrDefault()?.DefaultValue;
                    // The stream's resolution is kept only if some definition name contains it.
                    // Otherwise the default's display name is used, so a stream reporting a size
                    // absent from the list shows the default instead.
                    if (settingDefinitions != null && settingDefinitions.Any(x => x.Name.Contains(stream.Resolution)))
                    {
                        stCurrentValue = stream.Resolution;
                    }
                    else
                    {
                        stCurrentValue = settingDefinitions?.FirstOrDefault(x => x.SettingValue == defaultValue)?.DisplayName;
                    }
                    stDefaultValue = settingDefinitions?.FirstOrDefault(x => x.SettingValue == defaultValue)?.DisplayName;
                    break;
                case SettingType.MODE:
                    settingDefinitions = hardware?.Streams?.FirstOrDefault(x => x.Name.Equals(stream.Name))?.StreamingModeList;
                    defaultValue = settingDefinitions?.FirstOrDefault()?.DefaultValue;
                    // The current mode matches the device-wide StreamingMode, not a per-stream
                    // value, so every stream of a device resolves the same way.
                    stCurrentValue = settingDefinitions?.FirstOrDefault(x => x.SettingValue.Contains(device.StreamingMode))?.DisplayName;
                    stDefaultValue = settingDefinitions?.FirstOrDefault(x => x.SettingValue == defaultValue)?.DisplayName;
                    break;
            }

            // Sorting with AlphaNumericComparer and then reversing leaves the definitions in
            // descending order. This happens after the current and default values were found, so
            // those lookups saw the unsorted order.
            settingDefinitions?.Sort(new AlphaNumericComparer().Compare);
            settingDefinitions?.Reverse();
            var setting = new SettingRowModel()
            {
                Selected = true,
                Id = device.DeviceId,
                Name = device.Name,
                StreamName = stream.Name,
                StreamId = stream.Hwid,
                CurrentValue = stCurrentValue,
                DefaultValue = stDefaultValue,
                ParentId = device.HardwareId,
                RecordingServer = device.ServerName,
                Settings = settingDefinitions,
                SettingType = type,
                Address = GetAddress(device.Uri),
                Brand = device.Brand
            };

            // Only rows with a non-empty current value are added to selectedDevices; rows whose
            // value could not be resolved are still returned.
            if (!string.IsNullOrEmpty(setting.CurrentValue))
            {
                selectedDevices.Add(setting);
            }
            return setting;
        }

        /// <summary>
        /// Takes the text after the first "addr=" up to any later "addr=" and drops its final
        /// character, so "x addr=abc;" gives "abc". A uri without "addr=" throws at split[1], and
        /// an empty remainder throws in Substring.
        /// </summary>
        string GetAddress(string uri)
        {
            var split = uri.Split(new string[] { "addr=" }, StringSplitOptions.None);
            var result = split[1];
            result = result.Substring(0, result.Length - 1);
            return result;
        }

        void InitCamera()
        {
            // The synthetic entry's Hwid joins all real stream ids, so hwids "a" and "b" give "a,
            // b".
            var allStreams = new DeviceStreamModel()
            {
                Name = "All streams"
            };

            streamList = controller.DeviceSettings.GetStreamOptions(devices.SelectMany(d => d.StreamsAvailable));
            var separator = ", ";
            // Aggregate throws when no stream options are returned.
            allStreams.Hwid = streamList.Select(s => s.Hwid).Aggregate((a, b) => a + separator + b);
            // Placed at index 0 so UpdateStreamCombo can recognise it as the first item and show
            // every setting.
            streamList.Insert(0, allStreams);

            // All four combos use the same value member.
            cmbStream.ValueMember = cmbCodec.ValueMember = cmbFps.ValueMember = cmbResolution.ValueMember = "UpperCaseName";
        }

        void CmbView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores events raised while a combo's DataSource is being replaced.
            if (updating) return;
            Cursor = Cursors.WaitCursor;

            if (type != SettingType.FPS)
            {
                // FPS mode skips the cross-filtering and only redraws the grid.
                UpdateStreamCombo();
            }
            // Clears the flag that UpdateStreamCombo set, after its DataSource and index changes
            // have fired their events.
            updating = false;
            RefreshGrid();
            // Blocks the UI thread for half a second while the wait cursor is showing.
            Task.Delay(500).Wait();

            Cursor = Cursors.Default;
        }

        void CmbStream_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating) return;
            Cursor = Cursors.WaitCursor;

            if (type != SettingType.FPS)
            {
                UpdateSettingCombo();
            }
            updating = false;

            RefreshGrid();
            // For resolution, the custom-size panel is shown only when the chosen definition is
            // named "Custom". Drawing of the flow panel is suspended so the layout change appears
            // at once.
            if (type == SettingType.RESOLUTION)
            {
                var selectedSetting = cmbSetting.SelectedItem as SettingDefinition;
                if (selectedSetting != null)
                {
                    DrawingControl.SuspendDrawing(flowSettings);
                    panelCustomResolution.Visible = selectedSetting.Name.Equals("Custom");
                    DrawingControl.ResumeDrawing(flowSettings);
                }
            }
            Task.Delay(500).Wait();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Filters the setting combo by the chosen stream and tries to keep the previous setting
        /// selected.
        /// </summary>
        void UpdateStreamCombo()
        {
            updating = true;
            var selectedSetting = cmbSetting.SelectedItem != null ? cmbSetting.SelectedItem as SettingDefinition : null;

            // No selection or the all-streams entry shows the full setting list.
            if (cmbView.SelectedIndex < 0 || cmbView.SelectedItem == streamList.FirstOrDefault())
            {
                cmbSetting.DataSource = settingList;
                var cmbSettingIndex = IndexOf(selectedSetting, settingList);
                if (cmbSettingIndex >= 0)
                {
                    cmbSetting.SelectedIndex = cmbSettingIndex;
                }
            }
            else
            {
                var selectedStream = cmbView.SelectedItem as DeviceStreamModel;
                if (selectedStream != null)
                {
                    var hwid = selectedStream.Hwid;
                    // Keeps settings whose StreamName equals the stream's Hwid. The all-streams
                    // entry's joined Hwid would match none, which is why it is handled above.
                    var settings = settingList.Where(x => x.StreamName.Equals(hwid)).ToList();
                    cmbSetting.DataSource = new List<SettingDefinition>(settings);
                    var cmbSettingIndex = IndexOf(selectedSetting, settings);
                    if (cmbSettingIndex >= 0)
                    {
                        cmbSetting.SelectedIndex = cmbSettingIndex;
                    }
                }
            }
        }

        void UpdateSettingCombo()
        {
            updating = true;
            var selectedStream = cmbView.SelectedItem != null ? cmbView.SelectedItem as DeviceStreamModel : null;

            // Index 0 of the setting combo shows every stream; any other setting narrows the
            // streams to the one its StreamName names.
            if (cmbSetting.SelectedIndex == 0)
            {
                cmbView.DataSource = streamList;
                var cmbViewIndex = IndexOf(selectedStream, streamList);
                if (cmbViewIndex >= 0)
                {
                    // The previous stream is reselected only if it is still in the new source.
                    // Otherwise the control's own default selection stands.
                    cmbView.SelectedIndex = cmbViewIndex;
                }
            }
            else
            {
                var selecteSetting = cmbSetting.SelectedItem as SettingDefinition;
                if (selecteSetting != null)
                {
                    var streams = streamList.Where(x => x.Hwid.Equals(selecteSetting.StreamName)).ToList();
                    cmbView.DataSource = new List<DeviceStreamModel>(streams);
                    var cmbViewIndex = IndexOf(selectedStream, streams);
                    if (cmbViewIndex >= 0)
                    {
                        cmbView.SelectedIndex = cmbViewIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Returns -1 for a null item or an empty list, and otherwise the list's own IndexOf, which
        /// may also return -1.
        /// </summary>
        int IndexOf(DeviceStreamModel stream, List<DeviceStreamModel> list)
        {
            if (stream != null && list.Any())
            {
                return list.IndexOf(stream);
            }
            return -1;
        }

        /// <summary>
        /// Same contract as the stream overload, for setting definitions.
        /// </summary>
        int IndexOf(SettingDefinition setting, List<SettingDefinition> list)
        {
            if (setting != null)
            {
                if (list.Any())
                {
                    return list.IndexOf(setting);
                }
            }
            return -1;
        }
    }
}
