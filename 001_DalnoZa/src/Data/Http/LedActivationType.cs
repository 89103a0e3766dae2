namespace DalnoZa.Data.Http
{
    /// <summary>
    /// How a meeting-room screen's lights are switched, as the server's screen config gives it; the
    /// app stores the value and names none of them.
    /// </summary>
    public enum LedActivationType
    {
    }
}
