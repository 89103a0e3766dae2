namespace DalnoZa.Services
{
    /// <summary>
    /// Names of analytics event values, given with nameof.
    /// </summary>
    public static class AnalyticEvents
    {
        public enum Lifecycle
        {
            BackgroundRefresh
        }
    }
}
