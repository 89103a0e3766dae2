/*
 * FloorAppService starts it on start or resume and stops it on sleep.
 */
namespace DalnoZa.Services
{
    public interface ITopOfMinuteTimer
    {
        void Start();
        void Stop();
    }
}
