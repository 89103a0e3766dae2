namespace DalnoZa.Services
{
    /// <summary>
    /// The result a meeting-room screen signals by light or tone (IScreenNotificationService).
    /// </summary>
    public enum NotificationType
    {
        Info,
        Success,
        Warning,
        Fail
    }
}
