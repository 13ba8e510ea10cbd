/*
 * Button sets a notification can show, numbered 0 to 5.
 */
namespace ManagementToolbox.Enum
{
    public enum NotificationButton
    {
        OK,
        OkCancel,
        YesNo,
        ConfirmCancel,
        DeactivateCancel,
        DeleteCancel,
    }
}
