/*
 * Publish and subscribe by string key. A subscriber registers an action per key, with or without a
 * typed payload, and Unsubscribe drops that subscriber's registration for one key.
 * FloorAutoResetService subscribes in Start and unsubscribes each key in Stop.
 */
using System;

namespace DalnoZa.Services
{
    /// <summary>
    /// Messages by string key (see MessageTokens), with an optional payload.
    /// </summary>
    public interface IMessageService
    {
        void Subscribe(object subscriber, string message, Action action);
        void Subscribe<TPayload>(object subscriber, string message, Action<TPayload> action);

        void SubscribeOnSynchronizationContext(object subscriber, string message, Action action);
        void SubscribeOnSynchronizationContext<TPayload>(object subscriber, string message, Action<TPayload> action);

        void Unsubscribe(object subscriber, string message);

        void Send(string message);
        void Send(string message, object payload);
    }
}
