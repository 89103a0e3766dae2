namespace DalnoZa.Services
{
    /// <summary>
    /// What the app is used as; stored under "appMode". Normal is the user (booking) mode; Scan is
    /// the floor display, which reads badges, under the name NfcHandler serves.
    /// </summary>
    public enum AppMode
    {
        User,
        Normal = User,
        CheckIn2,
        Floor,
        Scan = Floor,
        Screen,
        Activate
    }
}
