/*
 * Notification message kinds, from MessageSuccess at 0 to MessageInformation at 4.
 */
namespace ManagementToolbox.Enum
{
    public enum NotificationType
    {
        MessageSuccess,
        MessageQuestion,
        MessageError,
        MessageDefault,
        MessageInformation
    }
}
