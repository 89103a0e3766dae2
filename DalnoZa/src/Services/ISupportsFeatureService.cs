/*
 * Feature checks; Camera returns whether the camera is supported, as a bool.
 */
namespace DalnoZa.Services
{
    public interface ISupportsFeatureService
    {
        bool Camera();
    }
}
