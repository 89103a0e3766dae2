/*
 * Forwards an event through a delegate of its own. The constructor records the target handler's
 * method and target object, builds a forwarding delegate of the event's type, and subscribes at
 * once. OnSourceEvent invokes the recorded method by reflection on the target. The _subscribed
 * flag makes adding and removing each happen at most once.
 */
using System;
using System.Reflection;

namespace DalnoZa.Interactions
{
    /// <summary>
    /// Attaches to an event of the source and forwards it to the target handler, holding both
    /// weakly: a collected target detaches the subscription on the next event, and the source
    /// does not keep the target alive. Dispose detaches it at once.
    /// </summary>
    public class WeakEventSubscription<TSource, TEventArgs> : IDisposable
        where TSource : class
    {
        private readonly WeakReference _source;
        private readonly EventInfo _sourceEventInfo;
        private readonly WeakReference _targetReference;
        private readonly MethodInfo _eventHandlerMethodInfo;
        private readonly Delegate _ourEventHandler;
        private bool _subscribed;

        /// <summary>
        /// Looks the event up by name on TSource; an unknown name yields null, which the other
        /// constructor rejects with ArgumentNullException.
        /// </summary>
        public WeakEventSubscription(TSource source, string sourceEventName, EventHandler<TEventArgs> targetEventHandler)
            : this(source, typeof(TSource).GetEvent(sourceEventName), targetEventHandler)
        {
        }

        public WeakEventSubscription(TSource source, EventInfo sourceEventInfo, EventHandler<TEventArgs> targetEventHandler)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (sourceEventInfo == null)
                throw new ArgumentNullException(nameof(sourceEventInfo), "no such event on " + typeof(TSource).Name);

            _eventHandlerMethodInfo = targetEventHandler.GetMethodInfo();
            // Only the handler's target object is held weakly; for a static handler method it is
            // null.
            _targetReference = new WeakReference(targetEventHandler.Target);
            _source = new WeakReference(source);
            _sourceEventInfo = sourceEventInfo;

            // Built before subscribing, and the same instance is later passed to
            // RemoveEventHandler.
            _ourEventHandler = CreateEventHandler();

            AddEventHandler();
        }

        /// <summary>
        /// A delegate of the event's own type that calls OnSourceEvent.
        /// </summary>
        protected virtual Delegate CreateEventHandler()
        {
            // Binding needs the event's handler type to match (object, TEventArgs); otherwise it
            // throws.
            return Delegate.CreateDelegate(_sourceEventInfo.EventHandlerType, this, nameof(OnSourceEvent));
        }

        protected void OnSourceEvent(object sender, TEventArgs e)
        {
            var target = _targetReference.Target;
            // A null target is expected for a static method, so only a collected instance target
            // ends the subscription.
            if (target == null && !_eventHandlerMethodInfo.IsStatic)
            {
                RemoveEventHandler();
                return;
            }

            // For a static method the target is null and Invoke ignores it.
            _eventHandlerMethodInfo.Invoke(target, new[] { sender, e });
        }

        public void Dispose()
        {
            RemoveEventHandler();
        }

        private void AddEventHandler()
        {
            if (_subscribed)
                return;

            // If the source is already collected, nothing is attached and _subscribed stays false.
            if (_source.Target is TSource source)
            {
                _sourceEventInfo.AddEventHandler(source, _ourEventHandler);
                _subscribed = true;
            }
        }

        private void RemoveEventHandler()
        {
            if (!_subscribed)
                return;

            if (_source.Target is TSource source)
            {
                _sourceEventInfo.RemoveEventHandler(source, _ourEventHandler);
            }

            // Cleared even when the source is gone, so a later Dispose does nothing.
            _subscribed = false;
        }
    }
}
