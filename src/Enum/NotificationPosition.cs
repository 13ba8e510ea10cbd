/*
 * Screen corners for placing a notification, numbered 0 to 3.
 */
namespace ManagementToolbox.Enum
{
    public enum NotificationPosition
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
