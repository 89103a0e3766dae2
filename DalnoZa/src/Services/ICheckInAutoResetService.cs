/*
 * A service that is only started and stopped, like IFloorAutoResetService without Pulse.
 */
namespace DalnoZa.Services
{
    public interface ICheckInAutoResetService
    {
        void Start();
        void Stop();
    }
}
