/*
 * Notification state: New (0, the default) or Acknowledged (1).
 */
namespace Game.Io.Notifications
{
    public enum NotificationState
    {
        New,
        Acknowledged
    }
}
