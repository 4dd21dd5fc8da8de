/*
 * Base for entities whose simple fields live in named PropertyItem objects and whose relations
 * live in navigation property items, both kept in dictionaries keyed by property name. Derived
 * constructors register each item and attach it to the forwarding handlers, so a value change on
 * an item is raised as PropertyChanging and PropertyChanged on the entity under the item's name.
 * State is read from the attached data provider, if there is one. The copy and replace methods
 * move simple values by name between instances of one type and find related entities again by key
 * in a context's "<TypeName>Set" collection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;

namespace Dralatia.FDA.Common.ObjectModel
{
    public abstract class EntityBase : INotifyPropertyChanged, INotifyPropertyChanging
    {
        /// <summary>
        /// Simple fields by property name. Derived constructors fill it, and every copy method
        /// relies on two instances of one type holding the same names.
        /// </summary>
        protected readonly Dictionary<string, PropertyItem> m_properties;
        /// <summary>
        /// Key items in the order they were added. The same PropertyItem objects also sit in
        /// m_properties, so a key read here shows the current value.
        /// </summary>
        protected readonly List<PropertyItem> m_keys;
        protected readonly Dictionary<string, NavigationPropertyItemBase> m_navProperties;
        /// <summary>
        /// Set through DataProvider; while it is null the entity reports Detached.
        /// </summary>
        protected IDataProvider m_dataProvider;

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        protected EntityBase()
        {
            m_properties = new Dictionary<string, PropertyItem>();
            m_navProperties = new Dictionary<string, NavigationPropertyItemBase>();
            m_keys = new List<PropertyItem>();
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanging(string propertyName)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        /// <summary>
        /// Re-raises a navigation item's change as a change of this entity, named after the
        /// navigation property; the incoming args are ignored. Unlike the simple-property handlers
        /// below, it skips the virtual OnPropertyChanging, so overrides of that method do not see
        /// navigation changes.
        /// </summary>
        protected virtual void OnNavigationPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
           NavigationPropertyItemBase item = (NavigationPropertyItemBase)sender;
           PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(item.PropertyName));
        }

        protected virtual void OnNavigationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           NavigationPropertyItemBase item = (NavigationPropertyItemBase)sender;
           PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(item.PropertyName));
        }

        /// <summary>
        /// Derived constructors attach this handler to each PropertyItem. It goes through the
        /// virtual OnPropertyChanged, so overrides see changes to simple fields.
        /// </summary>
        protected void OnPropertyItemValueChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyItem item = (PropertyItem)sender;
            OnPropertyChanged(item.PropertyName);
        }

        protected void OnPropertyItemValueChanging(object sender, PropertyChangingEventArgs e)
        {
            PropertyItem item = (PropertyItem)sender;
            OnPropertyChanging(item.PropertyName);
        }

        internal IDataProvider DataProvider
        {
            get
            {
                return m_dataProvider;
            }
            set
            {
                m_dataProvider = value;
            }
        }

        internal bool IsCreated { get; set; }

        /// <summary>
        /// Without a data provider the entity is always Detached; otherwise the provider decides.
        /// </summary>
        public ObjectState State
        {
            get
            {
                return (m_dataProvider == null) ? ObjectState.Detached : m_dataProvider.GetObjectState(this);
            }
        }

        /// <summary>
        /// True only for Added, Deleted and Modified; any other state, including Detached, counts
        /// as unchanged.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                switch (State)
                {
                    case ObjectState.Added:
                    case ObjectState.Deleted:
                    case ObjectState.Modified:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a new list on every call, so adding or removing items in it does not affect the
        /// entity; the items themselves are shared.
        /// </summary>
        public List<PropertyItem> Properties
        {
            get { return m_properties.Values.ToList(); }
        }

        public List<NavigationPropertyItemBase> NavigationProperties
        {
            get { return m_navProperties.Values.ToList(); }
        }

        /// <summary>
        /// Unlike Properties, this returns the live key list itself.
        /// </summary>
        public List<PropertyItem> Keys
        {
            get
            {
                return m_keys;
            }
        }

        /// <summary>
        /// Builds a short text of the type name and key values. For example, an Ereignis with
        /// IdEreignis 5 gives "Ereignis (IdEreignis 5)", several keys are joined with ", ", and a
        /// type without keys gives its name followed by "()". Key items are chosen through IsKey on
        /// m_properties, not taken from m_keys.
        /// </summary>
        public string GetDumpString()
        {
            string text = "";

            text += GetType().Name + " ";

            string keys = "";
            foreach (PropertyItem p in (from x in m_properties.Values where x.IsKey select x))
            {
                if (!string.IsNullOrEmpty(keys))
                {
                    keys += ", ";
                }
                keys += $"{p.PropertyName} {p.Value}";
            }
            text += "(" + keys + ")";

            return text;
        }

        public bool TryGetProperty(string propertyName, out PropertyItem property)
        {
            if (m_properties.ContainsKey(propertyName))
            {
                property = m_properties[propertyName];
                return true;
            }
            property = null;
            return false;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an unknown name; use TryGetProperty when the
        /// property may be absent.
        /// </summary>
        public PropertyItem GetProperty(string propertyName)
        {
            if (!m_properties.ContainsKey(propertyName))
                throw new ArgumentOutOfRangeException($"Simple property {propertyName} does not exist at type {GetType().FullName}.");
            return m_properties[propertyName];
        }

        public bool TryGetNavigationProperty(string navigationPropertyName, out NavigationPropertyItemBase navProperty)
        {
            if (m_navProperties.ContainsKey(navigationPropertyName))
            {
                navProperty = m_navProperties[navigationPropertyName];
                return true;
            }

            navProperty = null;
            return false;
        }

        public NavigationPropertyItemBase GetNavigationProperty(string navigationPropertyName)
        {
            if (!m_navProperties.ContainsKey(navigationPropertyName))
                throw new ArgumentOutOfRangeException($"Navigation property {navigationPropertyName} does not exist at type {GetType().FullName}.");
            return m_navProperties[navigationPropertyName];
        }

        /// <summary>
        /// Creates a new instance of the runtime type through its public parameterless constructor,
        /// which registers the same property names, then copies every simple value by name.
        /// Navigation properties are not copied, and no DataProvider is assigned here.
        /// </summary>
        public EntityBase CreateSimpleCopy()
        {
            EntityBase result = (EntityBase)Activator.CreateInstance(GetType());
            foreach (KeyValuePair<string, PropertyItem> item in m_properties)
            {
                result.m_properties[item.Key].Value = item.Value.Value;
            }
            return result;
        }

        public T CreateSimpleCopy<T>() where T : EntityBase
        {
            return (T)CreateSimpleCopy();
        }

        /// <summary>
        /// A simple copy whose single-entity foreign-key or identifying relations are then found
        /// again in newContext. The context must have a property named after the related type plus
        /// "Set", e.g. ErhebungsGrundLookupSet. A candidate matches when every key of the original
        /// related entity has a key of the same name with an equal value, so Code 3 selects the
        /// entry with Code 3. With no match the copy's relation stays null; collection relations
        /// are not copied.
        /// </summary>
        public T CreateComplexCopy<T>(IContext newContext) where T : EntityBase
        {
            T result = (T)CreateSimpleCopy();

            foreach (NavigationPropertyItemEntity navProperty in m_navProperties.Values.OfType<NavigationPropertyItemEntity>().Where(x => x.IsForeignKeyOrIdentifyingRelationship))
            {
                System.Collections.IEnumerable lookupSet = newContext.GetType().GetProperty(navProperty.ValueType.Name + "Set").GetValue(newContext, null) as System.Collections.IEnumerable;
                if (lookupSet != null && navProperty.Value != null)
                {
                    IEnumerable<EntityBase> lookup = lookupSet.Cast<EntityBase>().Where(x => ((EntityBase)navProperty.Value).Keys.All(y => x.Keys.Any(z => z.PropertyName == y.PropertyName && z.Value.Equals(y.Value))));
                    result.m_navProperties[navProperty.PropertyName].Value = lookup.FirstOrDefault();
                }
            }

            return result;
        }

        /// <summary>
        /// A simple copy that records the key values of related entities for later lookup instead
        /// of attaching the entities. For each non-null foreign-key or identifying relation it adds
        /// one entry, keyed by the copy's navigation item: one key list for a single entity, or one
        /// per member for a collection. Empty collections add no entry.
        /// </summary>
        internal T CreateSimpleCopy<T>(ref Dictionary<NavigationPropertyItemBase, List<List<IdentifierKey>>> navigationProperties) where T : EntityBase
        {
            T result = (T)CreateSimpleCopy();

            foreach (NavigationPropertyItemBase navProperty in m_navProperties.Values.Where(x => x.IsForeignKeyOrIdentifyingRelationship))
            {
                if (navProperty.Value != null)
                {
                    List<List<IdentifierKey>> identifierKeyList = new List<List<IdentifierKey>>();

                    if (navProperty is NavigationPropertyItemEntity)
                    {
                        IEnumerable<IdentifierKey> identifierKeys = ((EntityBase)navProperty.Value).Keys.Select(x => new IdentifierKey() { PropertyName = x.PropertyName, Value = x.Value });
                        identifierKeyList.Add(identifierKeys.ToList());
                    }
                    else if (navProperty is NavigationPropertyItemCollection)
                    {
                        ILimitedAccessCollection collection = (ILimitedAccessCollection)navProperty.Value;
                        if (collection.Count == 0)
                            continue;
                        foreach (EntityBase entity in collection)
                        {
                            IEnumerable<IdentifierKey> identifierKeys = entity.Keys.Select(x => new IdentifierKey() { PropertyName = x.PropertyName, Value = x.Value });
                            identifierKeyList.Add(identifierKeys.ToList());
                        }
                    }

                    navigationProperties.Add(result.GetNavigationProperty(navProperty.PropertyName), identifierKeyList);
                }
            }

            return result;
        }

        /// <summary>
        /// Overwrites this entity's simple values from sourceEntity and points its lookup relations
        /// at instances from newContext. T must equal the source's runtime type exactly, so passing
        /// a derived instance typed as its base throws.
        /// </summary>
        public void ReplaceValues<T>(IContext newContext, T sourceEntity) where T : EntityBase
        {
            if (typeof(T) != sourceEntity.GetType())
                throw new ArgumentOutOfRangeException(nameof(sourceEntity), sourceEntity, "The types do not match");

            foreach (KeyValuePair<string, PropertyItem> item in m_properties)
            {
                item.Value.Value = sourceEntity.GetProperty(item.Key).Value;
            }

            // Only relations whose value type name ends with "Lookup" are pointed at new
            // instances; all others keep their current value.
            foreach (NavigationPropertyItemBase navProperty in sourceEntity.m_navProperties.Values.Where(x => x.ValueType.Name.EndsWith("Lookup")))
            {
                System.Collections.IEnumerable lookupSet = newContext.GetType().GetProperty(navProperty.ValueType.Name + "Set").GetValue(newContext, null) as System.Collections.IEnumerable;
                if (lookupSet != null)
                {
                    // Turned into an array once, because the set is searched again for every
                    // relation value and every collection member.
                    var enumerable = lookupSet as object[] ?? lookupSet.Cast<object>().ToArray();
                    if (navProperty is NavigationPropertyItemEntity)
                    {
                        if (navProperty.Value != null)
                        {
                            IEnumerable<EntityBase> lookup = enumerable.Cast<EntityBase>().Where(x => ((EntityBase)navProperty.Value).Keys.All(y => x.Keys.Any(z => z.PropertyName == y.PropertyName && z.Value.Equals(y.Value))));

                            // First throws InvalidOperationException when the context holds no
                            // entity with matching keys.
                            GetNavigationProperty(navProperty.PropertyName).Value = lookup.First();
                        }
                        else
                        {
                            GetNavigationProperty(navProperty.PropertyName).Value = null;
                        }
                    }
                    else if (navProperty is NavigationPropertyItemCollection)
                    {
                        ILimitedAccessCollection loadedCollection = (ILimitedAccessCollection)navProperty.Value;
                        // A null or empty source collection leaves this entity's collection as it
                        // is rather than clearing it.
                        if (loadedCollection != null && loadedCollection.Count > 0)
                        {
                            System.Collections.IList collection = GetNavigationProperty(navProperty.PropertyName).Value as System.Collections.IList;
                            if (collection != null)
                            {
                                // The target is cleared, then refilled in source order with the
                                // context's instances that match by key.
                                collection.Clear();
                                foreach (EntityBase entityToAdd in loadedCollection)
                                {
                                    IEnumerable<EntityBase> lookup = enumerable.Cast<EntityBase>().Where(x => entityToAdd.Keys.All(y => x.Keys.Any(z => z.PropertyName == y.PropertyName && z.Value.Equals(y.Value))));

                                    collection.Add(lookup.First());
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
