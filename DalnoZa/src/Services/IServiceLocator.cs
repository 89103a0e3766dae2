/*
 * Resolves a service by generic type or by Type; ServiceLocator.Current is used this way
 * throughout.
 */
using System;

namespace DalnoZa.Services
{
    public interface IServiceLocator
    {
        T Resolve<T>() where T : class;

        object Resolve(Type type);
    }
}
