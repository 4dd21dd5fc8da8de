/*
 * Holds one named value of an entity, together with its key, mandatory and read-only flags. The
 * Value setter is the single write path. It skips equal values, rejects null for non-nullable
 * value types, raises PropertyChanging, stores the value, tells the parent's data provider which
 * property changed and then raises PropertyChanged. Navigation items that depend on this value are
 * listed in DependendNavProperties.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    #region Usings

    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

    #endregion

    public class PropertyItem : INotifyPropertyChanged, INotifyPropertyChanging
    {
        #region Constructors

        internal PropertyItem(EntityBase parent, string propertyName, Type valueType, bool isKey, bool isMandatoryField, bool isReadonly)
        {
            this.m_parent = parent;
            this.IsReadonly = isReadonly;
            this.PropertyName = propertyName;
            this.IsKey = isKey;
            this.IsMandatory = isMandatoryField;
            m_navProperties = new ObservableCollection<NavigationPropertyItemBase>();
            // Wrapping m_navProperties read-only means dependents can be added only through
            // AddNavigationPropertyReference.
            DependendNavProperties = new ReadOnlyObservableCollection<NavigationPropertyItemBase>(m_navProperties);

            // Value types start at their default, such as 0 for Int32 or false for Boolean, so
            // typed getters can unbox at once. Nullable types and reference types start at null.
            if (valueType.IsValueType)
                m_value = Activator.CreateInstance(valueType);
            this.m_valueType = valueType;
        }

        #endregion

        #region Public Properties

        public bool IsReadonly { get; }

        public string PropertyName { get; }

        public Type ValueType
        {
            get
            {
                return m_valueType;
            }
        }

        public bool IsKey { get; }

        public bool IsMandatory { get; }

        public Object Value 
        { 
            get 
            { 
                return m_value; 
            }
            set
            {
                // Equality goes through the stored object's Equals. Boxed numbers compare by
                // value, so writing 5 over 5 raises nothing, while arrays compare by reference.
                // Writing null over null is also no change.
                if ((m_value == null && value != null) || (m_value != null && !m_value.Equals(value)))
                {
                    // Reference types and Nullable types may hold null. An Int32 item given null
                    // throws here before any event fires, so its value stays as it was.
                    if (!IsNullableType(m_valueType) &&
                        value == null)
                        throw new ArgumentNullException("NULL is not allowed for property "+PropertyName);
                    OnPropertyChanging ("Value");
                    m_value = value;

                    // This runs after the value is stored and before PropertyChanged, so changed
                    // handlers run only after the provider has been told.
                    if (m_parent.DataProvider != null)
						m_parent.DataProvider.SetPropertyModified(m_parent, PropertyName);

                    OnPropertyChanged("Value");
                }
            }
        }

        public ReadOnlyObservableCollection<NavigationPropertyItemBase> DependendNavProperties { get; private set; }
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        #endregion

        #region Internal Methods
        internal void AddNavigationPropertyReference(NavigationPropertyItemBase navProp)
        {
            m_navProperties.Add(navProp);
        }
        #endregion

        #region Protected Methods
        protected void OnPropertyChanging(String propertyName)
        {
            if (PropertyChanging != null)
                PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
        }
        protected void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

		private bool IsNullableType(Type theType)
		{
			return !theType.IsValueType || (theType.IsGenericType && theType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)));
		}

		#endregion

		#region Private Fields
		private readonly EntityBase m_parent;
        private Object m_value;
        public Type m_valueType;
        private readonly ObservableCollection<NavigationPropertyItemBase> m_navProperties;

		#endregion  


	}


}
