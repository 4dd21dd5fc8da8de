/*
 * Records a database version as an entity whose identity is the combination of three integers:
 * Version, DatabaseType and BehaviourType. Each is held in a change-tracked PropertyItem. Deleting
 * hands the entity to the data provider for removal, with a guard so that a nested call made
 * during removal does nothing.
 */
using System;
using System.Diagnostics;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[DBVersion] Version={Version}, DatabaseType={DatabaseType}, BehaviourType={BehaviourType}, State={State}")]
    public class DBVersion : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Set only while Delete runs, so a Delete call arriving in that window returns at once
        /// instead of removing the entity twice.
        /// </summary>
        bool m_deleting = false;

        public DBVersion()
        {
           PropertyItem prop;
            // All three items are added to m_keys in this order, so no single value identifies a
            // record; only the three together do.
            prop = new PropertyItem(this, "Version", typeof(System.Int32), true, true, true);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(prop);
            m_properties.Add("Version", prop);
            prop = new PropertyItem(this, "DatabaseType", typeof(System.Int32), true, true, true);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(prop);
            m_properties.Add("DatabaseType", prop);
            prop = new PropertyItem(this, "BehaviourType", typeof(System.Int32), true, true, true);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(prop);
            m_properties.Add("BehaviourType", prop);

        }

        public System.Int32 Version
        {
            get { return (System.Int32)m_properties["Version"].Value; }
            set { m_properties["Version"].Value = value; }
        }
        public System.Int32 DatabaseType
        {
            get { return (System.Int32)m_properties["DatabaseType"].Value; }
            set { m_properties["DatabaseType"].Value = value; }
        }
        public System.Int32 BehaviourType
        {
            get { return (System.Int32)m_properties["BehaviourType"].Value; }
            set { m_properties["BehaviourType"].Value = value; }
        }
       
        public override void Delete()
        {
            if (m_deleting )
            {
                return;
            }

            try
            {
                m_deleting = true;
               // Without a data provider, the call removes nothing and simply returns.
               if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally so that an exception from RemoveEntity does not leave the
                // entity refusing every later Delete call.
                m_deleting = false;
            }
        }
    }
}
