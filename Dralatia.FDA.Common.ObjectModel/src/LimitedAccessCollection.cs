/*
 * Wraps an ObservableCollection and re-raises its change events with the wrapper as sender. Count,
 * the index getter and enumeration call the abstract LoadData on every access, so a subclass can
 * fill the list lazily. Contains, CopyTo, Clear, the index setter and the add and remove paths do
 * not load first.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime;

    [Serializable()]
    [DebuggerDisplay("Count = {Count}")]
    public abstract class LimitedAccessCollection<T> : IReadOnlyList<T>, ICollection<T>, INotifyCollectionChanged, INotifyPropertyChanged, ILimitedAccessCollection where T : EntityBase
    {
        private readonly ObservableCollection<T> m_list;

        protected abstract void LoadData();

        protected LimitedAccessCollection(ObservableCollection<T> list)
        {
            // The constructor subscribes to the inner list so its events surface through this
            // object's own CollectionChanged and PropertyChanged events.
            m_list = list;
            ((INotifyCollectionChanged)m_list).CollectionChanged += HandleCollectionChanged;
            ((INotifyPropertyChanged)m_list).PropertyChanged += HandlePropertyChanged;
        }

        protected LimitedAccessCollection()
            : this(new ObservableCollection<T>())
        { }

        public void Add(T item)
        {
            AddInternal(item);
        }

        public void Add(EntityBase item)
        {
            // Throws InvalidCastException if the item is not a T.
            Add((T) item);
        }

        public void Clear()
        {
            m_list.Clear();
        }

        public void Remove(EntityBase item)
        {
            Remove((T) item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            m_list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The explicit interface version reports whether an item was removed. The public Remove
        /// goes through RemoveInternal instead and returns nothing.
        /// </summary>
        bool ICollection<T>.Remove(T item)
        {
            return m_list.Remove(item);
        }

        public void Remove(T item)
        {
            RemoveInternal(item);
        }

        public int Count
        {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get
            {
                // LoadData runs on every read, not only the first, so a subclass has to make
                // repeated calls cheap and harmless.
                OnLoadData();
                return m_list.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public T this[int index]
        {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get
            {
                OnLoadData();
                return m_list[index];
            }
            set
            {
                m_list[index] = value;
            }
        }

        [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
        public bool Contains(T value)
        {
            // Contains does not load, so before the first load it only sees items already present.
            // The LeitbildKatalog fixups rely on this check.
            return m_list.Contains(value);
        }

        [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
        public IEnumerator<T> GetEnumerator()
        {
            OnLoadData();
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            OnLoadData();
            return m_list.GetEnumerator();
        }

        [field: NonSerialized()]
        public virtual event NotifyCollectionChangedEventHandler CollectionChanged;
        [field: NonSerialized()]
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(this, args);
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }

        private void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnCollectionChanged(e);
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e);
        }

        internal void AddInternal(T item)
        {
            // Adding an item that is already present does nothing, so the same entity appears at
            // most once.
            if (!m_list.Contains(item))
            {
                m_list.Add(item);
            }
        }

        /// <summary>
        /// Called through reflection by the XML data provider when it lazy-loads a collection.
        /// </summary>
        internal void AddRangeInternal(IEnumerable<EntityBase> items)
        {
            foreach (T item in items)
                AddInternal(item);
        }

        internal void RemoveInternal(T item)
        {
            m_list.Remove(item);
        }

        private void OnLoadData()
        {
            LoadData();
        }
    }
}
