/*
 * Lets controllers subscribe to property changes and collection changes through one
 * WeakEventListenerList per controller. Each Add overload passes the list's descriptor for the
 * matching event, while Remove needs only the source and the handler.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace Dralatia.Avalon.ExtensionFramework.Controller;

/// <summary>
/// Base class of controllers; it listens to events without being kept alive by their sources.
/// </summary>
public abstract class ControllerBase
{
    /// <summary>
    /// Holds every subscription of this controller, so each Remove has to pass the same source and
    /// handler as the Add it undoes.
    /// </summary>
    private readonly WeakEventListenerList m_weakEventListeners = new();

    protected void AddWeakEventListener(INotifyPropertyChanged source, PropertyChangedEventHandler handler) =>
        m_weakEventListeners.Add(source, WeakEventListenerList.PropertyChangedEvent, handler);

    protected void RemoveWeakEventListener(INotifyPropertyChanged source, PropertyChangedEventHandler handler) =>
        m_weakEventListeners.Remove(source, handler);

    protected void AddWeakEventListener(INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler) =>
        m_weakEventListeners.Add(source, WeakEventListenerList.CollectionChangedEvent, handler);

    protected void RemoveWeakEventListener(INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler) =>
        m_weakEventListeners.Remove(source, handler);
}
