/*
 * A list that several threads may change: each change runs under one lock and then raises
 * CollectionChanged and PropertyChanged (Count, Item[]) on the changing thread. The read-only
 * wrapper ReadOnlySynchronizedObservableCollection passes these on to its dispatcher thread.
 */
#region Using Directives

using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

#endregion

namespace Dralatia.Avalon.Shared.Collections
{
    /// <summary>
    /// Collection&lt;T&gt; routes Add, Insert, Remove, the indexer setter and Clear through the
    /// four overrides, so every change takes m_syncRoot. Reads and enumeration do not take the
    /// lock.
    /// </summary>
    public class SynchronizedObservableCollection<T> : Collection<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly object m_syncRoot = new object();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            lock (m_syncRoot)
            {
                base.InsertItem(index, item);
            }

            // Events are raised after the lock is released, so handlers run without holding it,
            // and the list may already have changed again when a handler reads it.
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index), true);
        }

        protected override void RemoveItem(int index)
        {
            T item;
            lock (m_syncRoot)
            {
                // The item is read under the same lock as the removal, so the Remove arguments
                // carry the element that was actually removed.
                item = this[index];
                base.RemoveItem(index);
            }

            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index), true);
        }

        protected override void SetItem(int index, T item)
        {
            T oldItem;
            lock (m_syncRoot)
            {
                oldItem = this[index];
                base.SetItem(index, item);
            }

            // A replace keeps the count, so only "Item[]" is raised, not Count.
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, oldItem, index), false);
        }

        protected override void ClearItems()
        {
            lock (m_syncRoot)
            {
                base.ClearItems();
            }

            // Reset carries no removed items, so listeners must re-read the whole list.
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset), true);
        }

        private void OnChanged(NotifyCollectionChangedEventArgs e, bool countChanged)
        {
            if (countChanged)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            }

            // "Item[]" is raised on every change, after Count when the count changed, and before
            // CollectionChanged.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
            CollectionChanged?.Invoke(this, e);
        }
    }
}
