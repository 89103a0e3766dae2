/*
 * Delivers string-named messages to in-process subscribers, optionally with a payload. A
 * subscription keeps the subscriber weakly and the callback's MethodInfo. It keeps the callback's
 * target weakly when that is the subscriber itself and strongly otherwise, and it records whether
 * to run on the main thread. Send copies the list for a message under its lock and invokes each
 * callback, either inline on the sending thread or queued to the main thread. Unsubscribe removes
 * one subscriber's entries for one message and prunes entries whose references were collected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Essentials;

namespace DalnoZa.Services
{
    public class MessageService : IMessageService
    {
        /// <summary>
        /// ConcurrentDictionary covers concurrent GetOrAdd, but each List is guarded by locking on
        /// the list itself.
        /// </summary>
        private readonly ConcurrentDictionary<string, List<Subscription>> Subscriptions;

        public MessageService()
        {
            Subscriptions = new ConcurrentDictionary<string, List<Subscription>>();
        }

        public void Subscribe(object subscriber, string message, Action action)
        {
            // Only the delegate's target and method are stored, not the delegate.
            SubscribeInternal(subscriber, message, action.Target, action.GetMethodInfo(), false);
        }

        public void Subscribe<TPayload>(object subscriber, string message, Action<TPayload> action)
        {
            SubscribeInternal(subscriber, message, action.Target, action.GetMethodInfo(), false);

        }

        public void SubscribeOnSynchronizationContext(object subscriber, string message, Action action)
        {
            SubscribeInternal(subscriber, message, action.Target, action.GetMethodInfo(), true); 
        }

        public void SubscribeOnSynchronizationContext<TPayload>(object subscriber, string message, Action<TPayload> action)
        {
            SubscribeInternal(subscriber, message, action.Target, action.GetMethodInfo(), true);
        }

        /// <summary>
        /// Subscribing the same subscriber twice adds two entries, and both run on each Send.
        /// </summary>
        private void SubscribeInternal(object subscriber, string message, object target, MethodInfo methodInfo, bool useMainThread)
        {
            var messageSubscriptions = Subscriptions.GetOrAdd(message, _ => new List<Subscription>());
            var subscription = new Subscription(subscriber, target, methodInfo, useMainThread);
            lock (messageSubscriptions)
            {
                messageSubscriptions.Add(subscription);
            }
        }

        public void Unsubscribe(object subscriber, string message)
        {
            Subscriptions.TryGetValue(message, out var messageSubscriptions);
            if (messageSubscriptions == null) return;
            lock (messageSubscriptions)
            {
                //remove cleanly collected references and additionally provided subscriber instances
                messageSubscriptions.RemoveAll(sub => sub.CanBeRemoved() || sub.Subscriber.Target == subscriber);
            }
        }

        public void Send(string message)
        {
            Send(message, null);
        }

        /// <summary>
        /// Messages nobody subscribed to are dropped. The snapshot lets callbacks subscribe or
        /// unsubscribe during delivery, and callbacks run outside the lock.
        /// </summary>
        public void Send(string message, object payload)
        {
            if (!Subscriptions.TryGetValue(message, out var messageSubscriptions)) return;

            Subscription[] subscriptionsSnapshot;
            lock (messageSubscriptions)
            {
                subscriptionsSnapshot = messageSubscriptions.ToArray();
            }
 
            foreach (var messageSubscription in subscriptionsSnapshot)
            {
                messageSubscription.InvokeCallback(payload);
            }
            
        }

        private class Subscription : Tuple<WeakReference, MaybeWeakReference, MethodInfo, bool>
        {
            public Subscription(object subscriber, object delegateSource, MethodInfo methodInfo, bool useMainThread) : base(new WeakReference(subscriber), new MaybeWeakReference(subscriber, delegateSource), methodInfo, useMainThread)
            {

            }

            public WeakReference Subscriber => Item1;
            private MaybeWeakReference DelegateSource => Item2; //allow strong references if delegateSource differs from subscriber
            private MethodInfo MethodInfo => Item3;
            private bool UseMainThread => Item4;

            public void InvokeCallback(object payload)
            {
                // A one-parameter method gets the payload, which is null when Send was called
                // without one; any other method is invoked with no arguments.
                var param = MethodInfo.GetParameters().Length == 1 ? new[] {payload} : Array.Empty<object>();

                if (MethodInfo.IsStatic)
                {
                    InvokeAction(() => MethodInfo.Invoke(null, param));
                }
                else
                {
                    var target = DelegateSource.Target;
                    // A collected weak target skips the call silently; the entry stays until an
                    // Unsubscribe for that message prunes it.
                    if (target == null) return;
                    InvokeAction(() => MethodInfo.Invoke(target, param));
                }
            }

            private void InvokeAction(Action action)
            {
                // Main-thread calls are queued and Send returns before they run; an inline call's
                // exception reaches the Send caller wrapped by reflection, and later subscribers
                // are not reached.
                if (UseMainThread)
                {
                    MainThread.BeginInvokeOnMainThread(action);
                }
                else
                {
                    action.Invoke();
                }
            }

            /// <summary>
            /// A strongly held callback target never counts as gone, so only the subscriber's
            /// lifetime decides in that case.
            /// </summary>
            public bool CanBeRemoved()
            {
                return !Subscriber.IsAlive || !DelegateSource.IsAlive;
            }
        }

        /// <summary>
        /// When the callback belongs to the subscriber, a weak reference suffices; any other target
        /// is held strongly so the callback survives as long as the subscriber does.
        /// </summary>
        private class MaybeWeakReference
        {
            private readonly bool _isStrongReference;
            private WeakReference DelegateWeakReference { get; }
            private object DelegateStrongReference { get; }

            public MaybeWeakReference(object subscriber, object delegateSource)
            {
                if (subscriber.Equals(delegateSource))
                {
                    DelegateWeakReference = new WeakReference(delegateSource);
                    _isStrongReference = false;
                }
                else
                {
                    DelegateStrongReference = delegateSource;
                    _isStrongReference = true;
                }
            }

            public object Target => _isStrongReference ? DelegateStrongReference : DelegateWeakReference.Target;
            public bool IsAlive => _isStrongReference || DelegateWeakReference.IsAlive;

        }
    }


}
