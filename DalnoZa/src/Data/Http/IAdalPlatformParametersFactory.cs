/*
 * Creates the platform parameters that the ActiveDirectory authentication library asks for.
 */
using Microsoft.IdentityModel.Clients.ActiveDirectory;

namespace DalnoZa.Data.Http
{
    public interface IAdalPlatformParametersFactory
    {
        IPlatformParameters Create();
    }
}
