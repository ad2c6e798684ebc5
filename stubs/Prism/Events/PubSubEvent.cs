// Stand-in for Prism's events (Prism.Events): subscribe and publish do the real work.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Prism.Events
{
    /// <summary>
    /// Where a subscriber's action runs when the event is published.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>On the publisher's thread, before Publish returns.</summary>
        PublisherThread,

        /// <summary>On the thread that subscribed, through its synchronization context.</summary>
        UIThread,

        /// <summary>On a thread-pool thread.</summary>
        BackgroundThread,
    }

    /// <summary>
    /// An event with a payload of <typeparamref name="TPayload"/>; subscribers may filter what
    /// they receive and may be held weakly.
    /// </summary>
    public class PubSubEvent<TPayload>
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public void Subscribe(Action<TPayload> action)
        {
            Subscribe(action, ThreadOption.PublisherThread, false, null);
        }

        public void Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive, null);
        }

        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        }

        /// <summary>
        /// Without keepSubscriberReferenceAlive the subscriber is held by a weak reference, and
        /// its subscription ends once it has been collected.
        /// </summary>
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            var subscription = new Subscription
            {
                ThreadOption = threadOption,
                Filter = filter,
                Context = threadOption == ThreadOption.UIThread ? SynchronizationContext.Current : null,
            };
            if (keepSubscriberReferenceAlive || action.Target == null)
            {
                subscription.Action = action;
            }
            else
            {
                subscription.Target = new WeakReference(action.Target);
                subscription.Method = action.Method;
            }

            lock (subscriptions)
            {
                subscriptions.Add(subscription);
            }
        }

        /// <summary>
        /// Hands the payload to each live subscriber whose filter accepts it.
        /// </summary>
        public void Publish(TPayload payload)
        {
            List<Subscription> current;
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => s.Action == null && !s.Target.IsAlive);
                current = new List<Subscription>(subscriptions);
            }

            foreach (var subscription in current)
            {
                var action = subscription.GetAction();
                if (action == null || (subscription.Filter != null && !subscription.Filter(payload)))
                {
                    continue;
                }

                switch (subscription.ThreadOption)
                {
                    case ThreadOption.BackgroundThread:
                        ThreadPool.QueueUserWorkItem(_ => action(payload));
                        break;
                    case ThreadOption.UIThread when subscription.Context != null:
                        subscription.Context.Post(_ => action(payload), null);
                        break;
                    default:
                        action(payload);
                        break;
                }
            }
        }

        private class Subscription
        {
            public Action<TPayload> Action;
            public WeakReference Target;
            public MethodInfo Method;
            public ThreadOption ThreadOption;
            public Predicate<TPayload> Filter;
            public SynchronizationContext Context;

            public Action<TPayload> GetAction()
            {
                if (Action != null)
                {
                    return Action;
                }

                var target = Target.Target;
                return target == null ? null : (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), target, Method);
            }
        }
    }

    /// <summary>
    /// Hands out one instance of each event type.
    /// </summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : new();
    }

    /// <summary>
    /// Creates each event type on first request and keeps it.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> events = new Dictionary<Type, object>();

        public TEventType GetEvent<TEventType>() where TEventType : new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType();
                    events[typeof(TEventType)] = existing;
                }

                return (TEventType)existing;
            }
        }
    }
}
