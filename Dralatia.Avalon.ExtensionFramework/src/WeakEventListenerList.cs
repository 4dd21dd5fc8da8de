/*
 * Add and Remove manage subscriptions keyed by source and handler. FindEvent or the two static
 * EventInfo fields supply the event to subscribe to. The strong handler reference in each
 * m_listeners entry keeps the handler alive until Remove. The relay's weak reference therefore
 * fails only after this list, together with its entries, has been collected.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// Holds the handlers of its owner strongly and subscribes to the sources through relays that hold
/// them weakly: a source does not keep the owner alive, and a relay whose handler is gone detaches
/// itself on the next event.
/// </summary>
internal sealed class WeakEventListenerList
{
    public static readonly EventInfo PropertyChangedEvent = typeof(INotifyPropertyChanged).GetEvent(nameof(INotifyPropertyChanged.PropertyChanged));
    public static readonly EventInfo CollectionChangedEvent = typeof(INotifyCollectionChanged).GetEvent(nameof(INotifyCollectionChanged.CollectionChanged));

    private readonly List<(object Source, Delegate Handler, Relay Relay)> m_listeners = new();

    public void Add(object source, EventInfo eventInfo, Delegate handler)
    {
        m_listeners.Add((source, handler, new Relay(source, eventInfo, handler)));
    }

    public void Remove(object source, Delegate handler)
    {
        // Delegate equality compares target and method, so a new delegate for the same method on
        // the same object still finds the entry. If a pair was added twice, one call removes only
        // one entry, and an unknown pair is ignored.
        var index = m_listeners.FindIndex(x => x.Source == source && x.Handler.Equals(handler));
        if (index >= 0)
        {
            m_listeners[index].Relay.Detach();
            m_listeners.RemoveAt(index);
        }
    }

    public static EventInfo FindEvent(object source, Delegate handler)
    {
        // The handler's second parameter type picks the event; for example, a handler taking
        // PropertyChangedEventArgs matches PropertyChanged. An exact match wins, then any event
        // whose argument type is assignable to it, and otherwise ArgumentException is thrown.
        // Interface events are searched too, so an explicitly implemented event is found.
        var argumentType = handler.Method.GetParameters()[1].ParameterType;
        var events = source.GetType().GetEvents().Concat(source.GetType().GetInterfaces().SelectMany(x => x.GetEvents())).ToList();
        Type EventArgumentType(EventInfo e) => e.EventHandlerType.GetMethod("Invoke").GetParameters()[1].ParameterType;
        return events.FirstOrDefault(e => EventArgumentType(e) == argumentType)
               ?? events.FirstOrDefault(e => argumentType.IsAssignableFrom(EventArgumentType(e)))
               ?? throw new ArgumentException($"{source.GetType()} has no event for {argumentType}.", nameof(handler));
    }

    private sealed class Relay
    {
        private static readonly MethodInfo OnEventMethod = typeof(Relay).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);
        private readonly object m_source;
        private readonly EventInfo m_event;
        private readonly WeakReference<Delegate> m_handler;
        private readonly Delegate m_relayHandler;

        public Relay(object source, EventInfo eventInfo, Delegate handler)
        {
            m_source = source;
            m_event = eventInfo;
            m_handler = new WeakReference<Delegate>(handler);
            // OnEvent takes (object, EventArgs), and CreateDelegate binds it to the event's
            // handler type through parameter contravariance, which needs an argument type deriving
            // from EventArgs.
            m_relayHandler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, OnEventMethod);
            m_event.AddEventHandler(source, m_relayHandler);
        }

        public void Detach() => m_event.RemoveEventHandler(m_source, m_relayHandler);

        private void OnEvent(object sender, EventArgs e)
        {
            if (m_handler.TryGetTarget(out var handler))
            {
                try
                {
                    // DynamicInvoke wraps exceptions thrown by the handler in
                    // TargetInvocationException. Rethrowing the inner exception through
                    // ExceptionDispatchInfo keeps its original stack trace.
                    handler.DynamicInvoke(sender, e);
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Throw(ex.InnerException);
                }
            }
            else
            {
                // Unsubscribing once the handler is collected stops the source from calling this
                // relay, which can then be collected itself.
                Detach();
            }
        }
    }
}
