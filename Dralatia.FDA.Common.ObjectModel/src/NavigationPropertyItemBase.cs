/*
 * Provides the base for an entity's navigation property: it stores the owning entity, the property
 * name and value type, the loading flags and the property items that depend on it, and raises
 * changing and changed notifications. Subclasses supply Value. The nested loading-state guard
 * marks the property as loading for the length of a using block and then puts back the flag it
 * found.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace Dralatia.FDA.Common.ObjectModel
{
	public abstract class NavigationPropertyItemBase : INotifyPropertyChanged, INotifyPropertyChanging	    
	{
		#region Protected/Public Members
		
		protected EntityBase m_owner;
		/// <summary>
		/// Items arrive only through AddForeignKeyReference; DependendProperties wraps this same
		/// collection read-only, so readers see later additions but cannot add items themselves.
		/// </summary>
		private readonly ObservableCollection<PropertyItem> m_properties; 

	    protected NavigationPropertyItemBase(EntityBase parent, String propertyName, Type valueType, bool isForeignKeyOrIdentifyingRelationship)
		{
			m_owner = parent;
			PropertyName = propertyName;
            IsForeignKeyOrIdentifyingRelationship = isForeignKeyOrIdentifyingRelationship;
			ValueType = valueType;
		    m_properties = new ObservableCollection<PropertyItem>();
            DependendProperties = new ReadOnlyObservableCollection<PropertyItem>(m_properties);
		}

		public EntityBase Owner
		{
			get
			{
				return m_owner;
			}
		}

		public string PropertyName { get; private set; }

		public Type ValueType { get; private set;}
		
		public bool IsLoaded { get; internal set; }

		public bool IsLoading { get; protected set; }

        public bool IsForeignKeyOrIdentifyingRelationship { get; private set; }

        internal ReadOnlyObservableCollection<PropertyItem> DependendProperties { get; private set; }
		
		public abstract object Value { get; set;}

        internal void AddForeignKeyReference(PropertyItem item)
        {
            m_properties.Add(item);
        }

		#endregion

		#region INotify implementation

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot lead to invoking null.
            var changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void OnPropertyChanging(string propertyName)
        {
            var changing = PropertyChanging;
            if (changing != null)
            {
                changing(this, new PropertyChangingEventArgs(propertyName));
            }
        }

		#endregion

		#region Nested type: EnableNavigationPropertyLoadingState

		internal class EnableNavigationPropertyLoadingState : IDisposable
		{
			private readonly bool m_isLoading;
			private bool m_isDisposed;
			private NavigationPropertyItemBase m_propBase;

			/// <summary>
			/// Saving the old flag lets scopes nest: an outer scope saves false, an inner one saves
			/// true, the inner Dispose restores true and the outer Dispose restores false.
			/// </summary>
			internal EnableNavigationPropertyLoadingState(NavigationPropertyItemBase propBase)
			{
				m_propBase = propBase;
				m_isLoading = propBase.IsLoading;
				m_propBase.IsLoading = true; // Provides support for multiple load calls in sequence
			}

			protected void Dispose(bool disposing)
			{
				// A second Dispose finds m_isDisposed set and does nothing, so the flag is never
				// restored twice.
				if (!m_isDisposed)
				{
					if (disposing)
					{
						m_propBase.IsLoading = m_isLoading;
					}
					m_propBase = null;
					m_isDisposed = true;
				}
			}

			#region IDisposable Members

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		#endregion
	}
}
