/*
 * FloorAutoResetService implements it; Pulse records activity and so pushes the next reset back.
 */
namespace DalnoZa.Services
{
    public interface IFloorAutoResetService
    {
        void Start();
        void Stop();
        void Pulse();
    }
}
