/*
 * Builds the choice lists that the device settings form offers for a given setting type, drawing
 * on the streams of the available hardware. GetSettingList asks GetStreamsFromSelection for
 * streams that carry entries for the setting type, as judged by IsStreamTypesSupported, and passes
 * their codec, resolution or streaming-mode entries to the controller's DeviceSettings to get the
 * options. It then puts a "do not update" entry at the head and stores the list in a form field,
 * which is also what it returns. For FormatConfig it also sets the width and height spinner bounds
 * from the image resolution option. Exceptions are logged rather than thrown.
 */
using TaltaVo.Helpers;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using log4net;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Managers.Device;
using ManagementToolbox.Controllers;

namespace ManagementToolbox.Views
{
    public partial class DeviceSettingsForm : Form
    {
        /// <summary>
        /// The returned list is the same instance kept in the matching field for the case, such as
        /// _availableSettingOptions for Codec, so later edits to one show in the other. An
        /// unhandled setting type returns an empty list. If anything throws, the error is logged
        /// and the list as assigned so far is returned, which is empty when the failure comes
        /// before the case assigns it.
        /// </summary>
        private List<SettingDefinition> GetSettingList(SettingType settingType)
        {
            List<SettingDefinition> settingDefinitions = new List<SettingDefinition>();
            try
            {
                // Heads each list so the user can leave a setting unchanged. For Codec,
                // FormatConfig and StreamingMode its SupportedStreams is set to the names of the
                // streams found, which ties it to those streams.
                SettingDefinition default_SettingOption = new SettingDefinition()
                {
                    Name = Properties.Resources.Text_DoNotUpdateSetting,
                    DisplayName = Properties.Resources.Text_DoNotUpdateSetting,
                };
                SettingDefinition numOrBool_SettingOption_On = new SettingDefinition()
                {
                    Name = Properties.Resources.Seting_OnlyEnable,
                    DisplayName = Properties.Resources.Setting_Enable,
                };
                SettingDefinition numOrBool_SettingOption_Off = new SettingDefinition()
                {
                    Name = Properties.Resources.Setting_OnlyDisable,
                    DisplayName = Properties.Resources.Setting_Disable,
                };
                SettingDefinition numOrBool_SettingOption_DoNotUpdateSetting = new SettingDefinition()
                {
                    Name = Properties.Resources.Text_DoNotUpdateSetting,
                    DisplayName = Properties.Resources.Text_DoNotUpdateSetting,
                };
                List<string> modelNames = _availableDevices.SelectMany(d => d.Model).Distinct().ToList();

                switch (settingType)
                {
                    case SettingType.Codec:
                        var codecStreams = GetStreamsFromSelection(settingType);

                        _availableSettingOptions = _controller.DeviceSettings.GetSettingOptions(codecStreams.SelectMany(x => x.CodecTypeList).ToList());
                        // Inserting at index 0 puts this entry ahead of every option that came
                        // back from GetSettingOptions, changing that list in place.
                        _availableSettingOptions.Insert(0, default_SettingOption);
                        settingDefinitions = _availableSettingOptions;
                        default_SettingOption.SupportedStreams = codecStreams.Select(x => x.Name).ToList();
                        break;
                    case SettingType.QualityLevel:
                        // QualityLevel does not look at any stream: it always offers the same four
                        // fixed entries, and none of them gets SupportedStreams set here.
                        _availableNumOrBoolOptions = new List<SettingDefinition>
                        {
                            default_SettingOption,
                            numOrBool_SettingOption_On,
                            numOrBool_SettingOption_Off,
                            numOrBool_SettingOption_DoNotUpdateSetting
                        };

                        settingDefinitions = _availableNumOrBoolOptions;
                        break;
                    case SettingType.FormatConfig:
                        var resolutionStreams = GetStreamsFromSelection(settingType);
                        _availableSelectionMultipleOptions = _controller.DeviceSettings
                                .GetSettingOptions(resolutionStreams.SelectMany(x => x.ResolutionTypeList)).ToList();
                        // The third argument, true, makes the name comparison ignore case.
                        var imageResolutionList = _availableSelectionMultipleOptions.FirstOrDefault(x => String.Compare(x.Name, Contants.IMAGE_RESOLUTION_SETTING_TYPE, true) == 0);

                        // Get min, max value of image resolution
                        if (imageResolutionList != null)
                        {
                            var maxSetting = imageResolutionList.MaxSetting;
                            var minSetting = imageResolutionList.MinSetting;
                            if (maxSetting != null)
                            {
                                // The bound is read as width and height joined by 'x'. For
                                // example, "1920x1080" splits into "1920" and "1080", giving a
                                // width maximum of 1920 and a height maximum of 1080. A value that
                                // does not parse makes int.Parse throw, which is caught below, so
                                // the FormatConfig options are not returned.
                                var maxValues = maxSetting.Split('x');
                                resolution_width_UpDown.Maximum = int.Parse(maxValues[0]);
                                resolution_height_UpDown.Maximum = int.Parse(maxValues[1]);
                            }
                            if (minSetting != null)
                            {
                                var minValues = minSetting.Split('x');
                                resolution_width_UpDown.Minimum = int.Parse(minValues[0]);
                                // Setting Text to the new minimum makes each spinner start at its
                                // lower bound.
                                resolution_width_UpDown.Text = resolution_width_UpDown.Minimum.ToString();
                                resolution_height_UpDown.Minimum = int.Parse(minValues[1]);
                                resolution_height_UpDown.Text = resolution_height_UpDown.Minimum.ToString();
                            }
                        }

                        var resolutionStreamReferences = resolutionStreams.Select(x => x.Name).ToList();

                        default_SettingOption.SupportedStreams = resolutionStreamReferences;
                        numOrBool_SettingOption_On.SupportedStreams = resolutionStreamReferences;
                        numOrBool_SettingOption_Off.SupportedStreams = resolutionStreamReferences;

                        // Inserting at 0, 1 and 2 in turn gives the order: do not update, enable,
                        // disable, then the fetched resolution options.
                        _availableSelectionMultipleOptions.Insert(0, default_SettingOption);
                        _availableSelectionMultipleOptions.Insert(1, numOrBool_SettingOption_On);
                        _availableSelectionMultipleOptions.Insert(2, numOrBool_SettingOption_Off);

                        settingDefinitions = _availableSelectionMultipleOptions;
                        break;
                    case SettingType.StreamingMode:
                        var streamModeStreams = GetStreamsFromSelection(settingType);

                        _availableRadioGroupOptions = _controller.DeviceSettings.GetSettingOptions(streamModeStreams.SelectMany(x => x.StreamingModeList)).ToList();
                        default_SettingOption.SupportedStreams = streamModeStreams.Select(x => x.Name).ToList();
                        _availableRadioGroupOptions.Insert(0, default_SettingOption);

                        settingDefinitions = _availableRadioGroupOptions;
                        break;
                    default:
                        return settingDefinitions;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return settingDefinitions;
        }

        /// <summary>
        /// Collects, across all available hardware, the streams that have at least one entry for
        /// the setting type. Hardware whose Streams is null is skipped. Matches are appended
        /// without removing duplicates, so a stream listed under two hardware entries appears
        /// twice.
        /// </summary>
        private List<StreamDefinition> GetStreamsFromSelection(SettingType settingType)
        {
            List<StreamDefinition> commonStreamTypes = new List<StreamDefinition>();
            foreach (HardwareModel hardware in _availableHardwares)
            {
                if (hardware.Streams != null)
                {
                    var commonModels = _availableDevices.Where(d => hardware.SupportedModels.Contains(d.Id));
                    var commonModelNames = commonModels.SelectMany(d => d.Model).Distinct().ToList();
                    var streamWithCodecType = hardware.Streams.Where(x => IsStreamTypesSupported(x, settingType)).ToList();

                    if (streamWithCodecType.Any())
                        commonStreamTypes.AddRange(streamWithCodecType);
                }
            };
            return commonStreamTypes;
        }

        /// <summary>
        /// Codec, FormatConfig and StreamingMode each check their own list on the stream. Any other
        /// type, QualityLevel included, yields false, so GetStreamsFromSelection returns no streams
        /// for it.
        /// </summary>
        private bool IsStreamTypesSupported(StreamDefinition s, SettingType settingType)
        {
            switch (settingType)
            {
                case SettingType.Codec:
                    return s.CodecTypeList.Any();
                case SettingType.FormatConfig:
                    return s.ResolutionTypeList.Any();
                case SettingType.StreamingMode:
                    return s.StreamingModeList.Any();
                default:
                    return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from a
            // finalizer, and the base class then runs its own cleanup.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
