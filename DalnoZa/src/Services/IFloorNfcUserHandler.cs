/*
 * Started and stopped with the floor app; the auto reset calls SignOutNfcUser with sourceAutoReset
 * true.
 */
using System.Threading.Tasks;

namespace DalnoZa.Services
{
    public interface IFloorNfcUserHandler
    {
        void Start();
        void Stop();

        Task SignOutNfcUser(bool sourceAutoReset = false);
    }
}
