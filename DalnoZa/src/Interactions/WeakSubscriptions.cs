/*
 * Subscriptions built on WeakEventSubscription for INotifyCollectionChanged.CollectionChanged and
 * INotifyPropertyChanged.PropertyChanged. Each subclass passes its base the source, the event's
 * EventInfo and the caller's handler. It also supplies a delegate of the event's own delegate type
 * that routes to OnSourceEvent. The WeakSubscribe extension methods are shorthand for constructing
 * them.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;

namespace DalnoZa.Interactions
{
    public class NotifyCollectionChangedEventSubscription : WeakEventSubscription<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>
    {
        /// <summary>
        /// Looked up once per type through reflection and shared by every instance.
        /// </summary>
        static readonly EventInfo EventInfo = typeof(INotifyCollectionChanged).GetEvent(nameof(INotifyCollectionChanged.CollectionChanged));

        public NotifyCollectionChangedEventSubscription(INotifyCollectionChanged source, EventHandler<NotifyCollectionChangedEventArgs> targetEventHandler) : base(source, EventInfo, targetEventHandler)
        {
        }

        /// <summary>
        /// The delegate must be a NotifyCollectionChangedEventHandler rather than an
        /// EventHandler&lt;T&gt;, because a delegate of another type cannot be attached to
        /// CollectionChanged even when the signature matches.
        /// </summary>
        protected override Delegate CreateEventHandler()
        {
            return new NotifyCollectionChangedEventHandler(OnSourceEvent);
        }
    }

    public class PropertyChangedEventSubscription : WeakEventSubscription<INotifyPropertyChanged, PropertyChangedEventArgs>
    {
        static readonly EventInfo EventInfo = typeof(INotifyPropertyChanged).GetEvent(nameof(INotifyPropertyChanged.PropertyChanged));

        public PropertyChangedEventSubscription(INotifyPropertyChanged source, EventHandler<PropertyChangedEventArgs> targetEventHandler) : base(source, EventInfo, targetEventHandler)
        {
        }

        protected override Delegate CreateEventHandler()
        {
            return new PropertyChangedEventHandler(OnSourceEvent);
        }
    }

    public static class WeakSubscriptionExtensionMethods
    {
        public static NotifyCollectionChangedEventSubscription WeakSubscribe(this INotifyCollectionChanged source, EventHandler<NotifyCollectionChangedEventArgs> eventHandler)
        {
            return new NotifyCollectionChangedEventSubscription(source, eventHandler);
        }

        public static PropertyChangedEventSubscription WeakSubscribe(this INotifyPropertyChanged source, EventHandler<PropertyChangedEventArgs> eventHandler)
        {
            return new PropertyChangedEventSubscription(source, eventHandler);
        }
    }
}
