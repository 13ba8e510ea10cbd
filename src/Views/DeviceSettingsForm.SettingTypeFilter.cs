/*
 * Checks whether a settings row's SettingType equals the value held in
 * c5d0155d7c59030d3026d0af3edb33ebe.
 */
using ManagementToolbox.Models;
using System.Windows.Forms;

namespace ManagementToolbox.Views
{
    public partial class DeviceSettingsForm : Form
    {
        bool SettingTypeIsSame(SettingRowModel settingrow)
        {
            // Compares with Equals, so the result follows SettingType's own equality rules.
            return settingrow.SettingType.Equals(c5d0155d7c59030d3026d0af3edb33ebe);
        }
    }
}
