using TaltaVo.Models;
using TaltaVo.Models.Enum;

namespace ManagementToolbox.Models
{
    /// <summary>
    /// One row of the device settings grids: a setting row together with its device, under the
    /// property names the grids bind to.
    /// </summary>
    public class DeviceSettingRowModel
    {
        /// <summary>original: the row shows the current value, not the new one.</summary>
        public DeviceSettingRowModel(SettingRowModel row, DeviceModel device, string group, bool original = false)
        {
            Row = row;
            Device = device;
            Group = group;
            _original = original;
        }

        private readonly bool _original;

        public SettingRowModel Row { get; }
        public DeviceModel Device { get; }

        /// <summary>The tick of the row as the check-box column holds it ("True" or "False").</summary>
        public string SelectedDataStream
        {
            get => Row.Selected ? "True" : "False";
            set => Row.Selected = value == "True";
        }

        public string Id => Row.Id;
        public string Group { get; }
        public SettingType SettingType => Row.SettingType;
        public string Setting => Row.SettingType == SettingType.Device ? "Address" : Row.SettingType.ToString();

        /// <summary>The value to write: the new value, or the current one while unchanged.</summary>
        public string Value
        {
            get => _original ? Row.CurrentValue : Row.UpdatedValue ?? Row.CurrentValue;
            set
            {
                Row.UpdatedValue = value == Row.CurrentValue ? null : value;
                Row.IsDirty = Row.UpdatedValue != null;
            }
        }

        public string OriginalValue => Row.CurrentValue;
        public string DefaultValue => Row.DefaultValue;
        public string FirmwareVersion => Device.FirmwareVersion;
        public string Firmware => Device.FirmwareVersion;
        public string HardwareAddress => Row.Address;
        public string CardDriver => Device.DriverName;
        public string ModelName => Device.ModelName;
    }
}
