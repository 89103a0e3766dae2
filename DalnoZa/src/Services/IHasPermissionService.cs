using System.Threading.Tasks;

namespace DalnoZa.Services
{
    public interface IHasPermissionService
    {
        /// <summary>
        /// Asks for the camera permission where it is not granted yet; true once it is.
        /// </summary>
        Task<bool> Video();
    }
}
