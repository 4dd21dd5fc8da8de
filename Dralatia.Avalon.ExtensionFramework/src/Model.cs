using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// Base class of objects that notify about changed properties.
/// </summary>
public abstract class Model : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
    {
        OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
    {
        RaisePropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
    }

    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        PropertyChanged?.Invoke(this, e);
    }
}

/// <summary>
/// A model that listens to events of other objects without being kept alive by them.
/// </summary>
public abstract class DataModel : Model
{
    private readonly WeakEventListenerList m_weakEventListeners = new();

    protected void AddWeakEventListener(INotifyPropertyChanged source, PropertyChangedEventHandler handler) =>
        m_weakEventListeners.Add(source, WeakEventListenerList.PropertyChangedEvent, handler);

    protected void RemoveWeakEventListener(INotifyPropertyChanged source, PropertyChangedEventHandler handler) =>
        m_weakEventListeners.Remove(source, handler);

    protected void AddWeakEventListener(INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler) =>
        m_weakEventListeners.Add(source, WeakEventListenerList.CollectionChangedEvent, handler);

    protected void RemoveWeakEventListener(INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler) =>
        m_weakEventListeners.Remove(source, handler);

    /// <summary>
    /// Listens to the event of the source whose arguments the handler takes.
    /// </summary>
    protected void AddWeakEventListener(object source, Delegate handler) =>
        m_weakEventListeners.Add(source, WeakEventListenerList.FindEvent(source, handler), handler);

    protected void RemoveWeakEventListener(object source, Delegate handler) =>
        m_weakEventListeners.Remove(source, handler);
}
