/*
 * Kinds of item a rename can target: group, hardware, server or device.
 */
namespace ManagementToolbox.Enum
{
    public enum RenameType
    {
        Group,
        Hardware,
        Server,
        Device
    }
}
