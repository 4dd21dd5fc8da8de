/*
 * Exposes a list as read-only and raises the source collection's change and property notices again
 * on the dispatcher thread captured at construction. The wrapper shares the source list rather
 * than copying it, and each relayed event carries the wrapper as sender.
 */
#region Using Directives

using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Threading;

#endregion

namespace Dralatia.Avalon.Shared.Collections
{
    public class ReadOnlySynchronizedObservableCollection<T> : ReadOnlyCollection<T>, INotifyPropertyChanged,
        INotifyCollectionChanged
    {
        private readonly Dispatcher m_dispatcher;

        public ReadOnlySynchronizedObservableCollection(SynchronizedObservableCollection<T> list) : base(list)
        {
            // This is the dispatcher of the constructing thread, so build the wrapper on the UI
            // thread for handlers to run there.
            m_dispatcher = Dispatcher.CurrentDispatcher;

            list.PropertyChanged += (sender, e) => OnPropertyChanged(e);
            list.CollectionChanged += (sender, e) => OnCollectionChanged(e);
        }

        protected event NotifyCollectionChangedEventHandler CollectionChanged;

        protected event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The events are protected, so outside code can only subscribe through these interface
        /// views.
        /// </summary>
        event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
        {
            add => CollectionChanged += value;
            remove => CollectionChanged -= value;
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add => PropertyChanged += value;
            remove => PropertyChanged -= value;
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                // Invoke runs the handlers synchronously, blocking the thread that changed the
                // source until they finish on the dispatcher.
                m_dispatcher.Invoke(handler, DispatcherPriority.Normal, this, e);
            }
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = CollectionChanged;
            if (handler != null)
            {
                m_dispatcher.Invoke(handler, DispatcherPriority.Normal, this, e);
            }
        }
    }
}
