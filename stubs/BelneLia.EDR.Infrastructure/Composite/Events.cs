// Stand-in for the Composite Application Library's event aggregator (Microsoft.Practices.Composite.Events):
// one event object per event type, each calling its subscribers in turn.
#region Using directives
using System;
using System.Collections.Generic;
#endregion

namespace Microsoft.Practices.Composite.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        public TEventType GetEvent<TEventType>() where TEventType : new()
        {
            if (!_events.TryGetValue(typeof(TEventType), out object eventObject))
            {
                eventObject = new TEventType();
                _events.Add(typeof(TEventType), eventObject);
            }
            return (TEventType)eventObject;
        }
    }

    public class SubscriptionToken
    {
    }

    public class CompositePresentationEvent<TPayload>
    {
        private readonly List<KeyValuePair<SubscriptionToken, Action<TPayload>>> _subscriptions =
            new List<KeyValuePair<SubscriptionToken, Action<TPayload>>>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            SubscriptionToken token = new SubscriptionToken();
            // Keeps the action strongly referenced, where the library by default holds the
            // subscriber only weakly.
            _subscriptions.Add(new KeyValuePair<SubscriptionToken, Action<TPayload>>(token, action));
            return token;
        }

        /// <summary>
        /// Removes every equal action, where the library removes only the first match.
        /// </summary>
        public void Unsubscribe(Action<TPayload> action)
        {
            _subscriptions.RemoveAll(subscription => subscription.Value.Equals(action));
        }

        public bool Contains(SubscriptionToken token)
        {
            return _subscriptions.Exists(subscription => subscription.Key == token);
        }

        public void Publish(TPayload payload)
        {
            foreach (var subscription in _subscriptions.ToArray())
            {
                subscription.Value(payload);
            }
        }
    }
}
