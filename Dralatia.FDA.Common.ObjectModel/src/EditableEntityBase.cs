/*
 * Adds nested editing with undo to EntityBase through IEditableObject. Each BeginEdit pushes a
 * snapshot of the simple values, the object state and the members of foreign-key or identifying
 * relations, and starts edits on those related entities as well. CancelEdit pops the snapshot and
 * restores everything; EndEdit pops it and commits the children's edits. A validation provider
 * exists only between BeginEdit(IValidationProvider) and the next Begin, Cancel or End call, and
 * IDataErrorInfo returns null outside that span.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    public abstract class EditableEntityBase : EntityBase, IEditableObject, IDataErrorInfo
    {
        /// <summary>
        /// One snapshot per open edit level. Nested BeginEdit calls stack up, and each End or
        /// Cancel closes only the innermost level.
        /// </summary>
        private readonly Stack<EditModeItem> m_editOrginalValues;
        private IValidationProvider m_validationProvider;

        protected EditableEntityBase()
        {
            m_editOrginalValues = new Stack<EditModeItem>();
        }

        public abstract void Delete();

        public bool IsInEditMode
        {
            get
            {
                return m_editOrginalValues.Count > 0;
            }
        }

        /// <summary>
        /// Copies simple values only. The check compares this entity's runtime type with T, not
        /// with the runtime type of loadFrom.
        /// </summary>
        public void ApplyProperties<T>(T loadFrom) where T : EditableEntityBase
        {
            if (GetType() != typeof(T))
                throw new System.ArgumentOutOfRangeException(nameof(loadFrom), "The types of the current object and the parameter must match");

            foreach (KeyValuePair<string, PropertyItem> item in loadFrom.m_properties)
            {
                m_properties[item.Key].Value = item.Value.Value;
            }
        }

        public void BeginEdit()
        {
            m_validationProvider = null;
            // The current state is saved so CancelEdit can hand it back to the data provider.
            EditModeItem item = new EditModeItem(State);
            foreach (KeyValuePair<string, PropertyItem> property in m_properties)
            {
                item.AddValue(property.Key, property.Value.Value);
            }

            foreach (NavigationPropertyItemBase navigationProperty in m_navProperties.Values)
            {
                if (navigationProperty.IsForeignKeyOrIdentifyingRelationship)
                {
                    if (navigationProperty is NavigationPropertyItemCollection)
                    {
                        ILimitedAccessCollection nvPropCollection = (ILimitedAccessCollection)navigationProperty.Value;
                        // Each child starts its own edit level first, then the membership is
                        // recorded. CancelEdit can then undo each child and also find children
                        // that were added or removed.
                        foreach (EntityBase children in nvPropCollection)
                        {
                            EditableEntityBase childrenEditable = children as EditableEntityBase;
                            childrenEditable?.BeginEdit();
                        }
                        item.AddNavigationPropertyList(navigationProperty.PropertyName, nvPropCollection);
                    }
                    else
                    {
                        (navigationProperty.Value as EditableEntityBase)?.BeginEdit();
                        item.AddNavigationProperty(navigationProperty.PropertyName, navigationProperty.Value as EntityBase);
                    }
                }
            }

            m_editOrginalValues.Push(item);

            OnPropertyChanged("IsInEditMode");
        }

        public void CancelEdit()
        {
            m_validationProvider = null;

            if (m_editOrginalValues.Count == 0)
            {
                return;
            }

            // Restores from the innermost snapshot; outer levels stay open.
            EditModeItem item = m_editOrginalValues.Pop();

            foreach (PropertyItem property in m_properties.Values)
            {
                property.Value = item.GetValue(property.PropertyName);
            }

            foreach (NavigationPropertyItemBase navigationProperty in m_navProperties.Values)
            {
                if(navigationProperty.IsForeignKeyOrIdentifyingRelationship)
                { 
                   if (navigationProperty is NavigationPropertyItemCollection)
                    {
                        ILimitedAccessCollection nvPropCollection = (ILimitedAccessCollection)navigationProperty.Value;
                        // addList starts as the members at BeginEdit. Every member still present
                        // is removed from it, so what remains are the members removed during the
                        // edit.
                        List<EntityBase> deleteList = new List<EntityBase>();
                        List<EntityBase> addList = new List<EntityBase>();
                        item.GetNavigationPropertyList(navigationProperty.PropertyName).ForEach(x => addList.Add(x));

                        foreach (EntityBase children in nvPropCollection)
                        {
                            EditableEntityBase childrenEditable = children as EditableEntityBase;
                            // A child in state Added that was not a member at BeginEdit is treated
                            // as created during the edit and is deleted after the loop, which keeps
                            // the collection unchanged while it is enumerated.
                            if (children.State == ObjectState.Added && !addList.Contains(children))
                            {
                                deleteList.Add(children);
                            }
                            else
                            {
                                childrenEditable?.CancelEdit();
                                addList.Remove(children);
                            }
                        }

                        // Removed children are attached to the provider again if they are
                        // detached and this entity has one, put back in the collection, and their
                        // own open edit level is cancelled.
                        foreach (EditableEntityBase child in addList)
                        {
                            if (child.State == ObjectState.Detached)
                            {
                                m_dataProvider?.AddEntity(child);
                            }
                            nvPropCollection.Add(child);
                            if (child.IsInEditMode)
                            {
                                child.CancelEdit();
                            }
                        }

                        foreach (EntityBase delete in deleteList)
                        {
                            (delete as EditableEntityBase)?.Delete();
                        }
                    }
                   else
                   {
                        EntityBase value = navigationProperty.Value as EntityBase;
                        EditableEntityBase valueEditable = value as EditableEntityBase;
                        EntityBase valuePreEdit = item.GetNavigationProperty(navigationProperty.PropertyName);

                        // If the related entity is the same as before, its edit is undone. If it
                        // was replaced, the new entity is deleted, the old reference restored and
                        // the old entity's own open edit level cancelled. If the current value is
                        // null or not editable, the relation is left as it is.
                        if (valuePreEdit == value)
                        {
                            valueEditable?.CancelEdit();
                        }
                        else
                        {
                            if (valueEditable != null)
                            {
                                valueEditable.Delete();
                                navigationProperty.Value = valuePreEdit;
                                (valuePreEdit as EditableEntityBase)?.CancelEdit();
                            }
                        }
                   }
                }
            }
            // Gives the provider back the state captured by BeginEdit, so an entity that became
            // Modified during the edit returns to its earlier state.
            m_dataProvider?.ResetObjectState(this, item.State);
            OnPropertyChanged("IsInEditMode");
        }

        public void EndEdit()
        {
            m_validationProvider = null;
            if (m_editOrginalValues.Count == 0)
            {
                return;
            }

            // Values stay as edited and the object state is not reset. The snapshot only names the
            // related entities removed or replaced during the edit, whose level is ended as well.
            EditModeItem item = m_editOrginalValues.Pop();
        
            foreach (NavigationPropertyItemBase navigationProperty in m_navProperties.Values)
            {
                if (navigationProperty.IsForeignKeyOrIdentifyingRelationship)
                {
                    if (navigationProperty is NavigationPropertyItemCollection)
                    {
                        List<EntityBase> removedList = new List<EntityBase>(item.GetNavigationPropertyList(navigationProperty.PropertyName));
                        foreach (EntityBase children in (ILimitedAccessCollection)navigationProperty.Value)
                        {
                            ((EditableEntityBase)children).EndEdit();
                            removedList.Remove(children);
                        }
                        removedList.ForEach(x => (x as EditableEntityBase)?.EndEdit());
                    }
                    else
                    {
                        (navigationProperty.Value as EditableEntityBase)?.EndEdit();
                        EntityBase valuePreEdit = item.GetNavigationProperty(navigationProperty.PropertyName);
                        if (valuePreEdit != navigationProperty.Value)
                        {
                            (valuePreEdit as EditableEntityBase)?.EndEdit();
                        }
                    }
                }
            }

            OnPropertyChanged("IsInEditMode");
        }

        /// <summary>
        /// The provider is set after BeginEdit because BeginEdit clears it.
        /// </summary>
        public void BeginEdit(IValidationProvider validationProvider)
        {
            BeginEdit();
            m_validationProvider = validationProvider;
        }

        /// <summary>
        /// Null while no validation provider is set, which IDataErrorInfo callers read as no error.
        /// </summary>
        [DoNotSerialize]
        public string Error
        {
            get
            {
                return m_validationProvider?.GetError(this);
            }
        }

        public string this[string propertyName]
        {
            get { return m_validationProvider?.GetError(this, propertyName); }
        }
    }
}
