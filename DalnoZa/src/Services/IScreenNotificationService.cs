/*
 * Takes a notification type and an LED activation type, both from the HTTP data namespace.
 */
using DalnoZa.Data.Http;

namespace DalnoZa.Services
{
    public interface IScreenNotificationService
    {
        void Notify(NotificationType notificationType, LedActivationType ledActivationType);
    }
}
