namespace DalnoZa.Services
{
    /// <summary>
    /// What the app is used as; stored under "appMode". Normal is the user (booking) mode.
    /// </summary>
    public enum AppMode
    {
        User,
        Normal = User,
        CheckIn2,
        Floor,
        Screen,
        Activate,
        Scan
    }
}
