namespace DalnoZa.Services
{
    public interface IActivityService
    {
        /// <summary>
        /// The platform's foreground activity, or null.
        /// </summary>
        object GetCurrentActivity();
    }
}
