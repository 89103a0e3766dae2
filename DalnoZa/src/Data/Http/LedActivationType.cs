namespace DalnoZa.Data.Http
{
    /// <summary>
    /// How a meeting-room screen signals a result, as the server's screen config gives it:
    /// ScreenNotificationService lights LEDs or plays a tone; any other value (0 when unset) does
    /// nothing.
    /// </summary>
    public enum LedActivationType
    {
        ColorLight = 1,
        SoundFrequency = 2
    }
}
