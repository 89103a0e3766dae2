namespace DalnoZa.Services
{
    public interface IConfigurationProvider
    {
        IConfiguration Get();

        /// <summary>
        /// Selects the configuration that the user name's suffix names and gives the user name
        /// without it.
        /// </summary>
        void SetByUsername(string usernameWithConfiguration, out string username);
    }
}
