/*
 * Holds the single active app-mode service and drives its lifecycle. Assigning Current puts the
 * previous service to sleep, disposes it, and then starts the new one. Every lifecycle entry point
 * throws unless it is called on the main thread, and subclasses call the base methods first so
 * that this check runs before their own work.
 */
using System;
using Xamarin.Essentials;

namespace DalnoZa.Services
{
    public abstract class AppService : IDisposable
    {
        private static AppService _current;

        public static AppService Current
        {
            get => _current;

            set
            {
                if (!MainThread.IsMainThread)
                {
                    throw new Exception("AppService.Current must be called on the main thread");
                }

                // Reassigning the same instance does nothing, so it is neither put to sleep nor
                // restarted.
                if (_current == value && _current != null)
                {
                    return;
                }

                // The old service is cleared before the new one starts; assigning null only tears
                // down.
                if (_current != null)
                {
                    _current.OnSleep();
                    _current.Dispose();
                    _current = null;
                }

                if (value != null)
                {
                    _current = value;
                    _current.OnStart();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Empty hook that subclasses override to release resources; Dispose calls it with true.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        public virtual void OnStart()
        {
            if (!MainThread.IsMainThread)
            {
                throw new Exception("AppService.OnStart() must be called on the main thread");
            }
        }

        public virtual void OnResume()
        {
            if (!MainThread.IsMainThread)
            {
                throw new Exception("AppService.OnResume() must be called on the main thread");
            }
        }

        public virtual void OnSleep()
        {
            if (!MainThread.IsMainThread)
            {
                throw new Exception("AppService.OnSleep() must be called on the main thread");
            }
        }
    }
}
