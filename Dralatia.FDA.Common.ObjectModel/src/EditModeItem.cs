/*
 * Holds the snapshot of one edit level: the object state plus three stores keyed by name, for
 * simple values, single related entities and collection members. BeginEdit writes it and
 * CancelEdit reads it back. The getters throw KeyNotFoundException for a name that was never
 * recorded.
 */
using System.Collections;
using System.Collections.Generic;

namespace Dralatia.FDA.Common.ObjectModel
{
    internal class EditModeItem
    {
        internal ObjectState State { get; }

        private readonly Dictionary<string, object> m_values;
        private readonly Dictionary<string, EntityBase> m_valueNavigationPropertyEntity;
        private readonly Dictionary<string, List<EntityBase>> m_valueNavigationPropertyList;

        internal EditModeItem(ObjectState objectState)
        {
            State = objectState;

            m_values = new Dictionary<string, object>();
            m_valueNavigationPropertyEntity = new Dictionary<string, EntityBase>();
            m_valueNavigationPropertyList = new Dictionary<string, List<EntityBase>>();
        }

        internal void AddValue(string propertyName, object value)
        {
            // A later value under the same name replaces the earlier one.
            m_values[propertyName] = value;
        }

        internal void AddNavigationProperty(string navigationProperty, EntityBase entity)
        {
            m_valueNavigationPropertyEntity[navigationProperty] = entity;
        }

        /// <summary>
        /// Copies the members into a new list, so later adds and removes on the live collection
        /// leave the snapshot unchanged; the entities themselves are shared.
        /// </summary>
        internal void AddNavigationPropertyList(string navigationProperty, IEnumerable entityList)
        {
            List<EntityBase> buf = new List<EntityBase>();
            foreach (EntityBase item in entityList)
            {
                buf.Add(item);
            }
            m_valueNavigationPropertyList[navigationProperty] = buf;
        }

        internal object GetValue(string propertyName)
        {
            return m_values[propertyName];
        }

        internal List<EntityBase> GetNavigationPropertyList(string navigationProperty)
        {
            return m_valueNavigationPropertyList[navigationProperty];
        }

        internal EntityBase GetNavigationProperty(string navigationProperty)
        {
            return m_valueNavigationPropertyEntity[navigationProperty];
        }
    }
}
