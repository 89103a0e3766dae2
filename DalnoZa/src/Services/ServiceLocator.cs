/*
 * Resolves services for the app: both overloads forward to the global TinyIoC container, whose
 * registrations decide which instance is returned.
 */
using System;

namespace DalnoZa.Services
{
    public class ServiceLocator : IServiceLocator
    {
        public static IServiceLocator Current { get; private set; } = new ServiceLocator();


        public T Resolve<T>() where T : class
        {
            return TinyIoC.TinyIoCContainer.Current.Resolve<T>();
        }

        public object Resolve(Type type)
        {
            return TinyIoC.TinyIoCContainer.Current.Resolve(type);
        }
    }
}
