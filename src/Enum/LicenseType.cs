/*
 * License kinds: Paid, Trial and Service, numbered 0 to 2 in order.
 */
namespace ManagementToolbox.Enum
{
    public enum LicenseType
    {
       Paid,
       Trial,
       Service
    }
}
