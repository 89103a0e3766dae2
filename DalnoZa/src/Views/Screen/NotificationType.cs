namespace DalnoZa.Views.Screen
{
    /// <summary>
    /// The state the screen signals, as ScreenStateMachine evaluates it.
    /// </summary>
    public enum NotificationType
    {
        Off,
        IsUnavailable,
        Green,
        Amber,
        Red
    }
}
