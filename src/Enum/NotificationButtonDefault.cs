/*
 * Default button choices, declared on one line and numbered 0 to 6.
 */
namespace ManagementToolbox.Enum
{
    public enum NotificationButtonDefault
    {
        OK,Cancel,Yes,No,Confirm,Deactivate,Delete
    }
}
