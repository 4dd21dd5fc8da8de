/*
 * Holds the superuser group setting as an editable entity whose single property, SuperUserGroup,
 * is also its key. Delete passes the entity to the data provider.
 */
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{														
    [DebuggerDisplay("[Configuration] SuperUserGroup={SuperUserGroup}, State={State}")]
    public class Configuration : EditableEntityBase, IValidateableObject
    {
        public Configuration()
        {
            PropertyItem piNew;

            piNew = new PropertyItem(this, "SuperUserGroup", typeof(string), true, true, true);
            piNew.PropertyChanging += OnPropertyItemValueChanging;
            piNew.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(piNew);
            m_properties.Add("SuperUserGroup", piNew);
        }

        /// <summary>
        /// SuperUserGroup is the only key, so changing it changes the key value of this row.
        /// </summary>
        public string SuperUserGroup
        {
            get
            {
                return (string)m_properties["SuperUserGroup"].Value;
            }
            set
            {
                m_properties["SuperUserGroup"].Value = value;
            }
        }


        /// <summary>
        /// The same re-entry guard as in Bild. With no links to walk, Delete only calls
        /// RemoveEntity when a data provider is set, and finally always resets the flag.
        /// </summary>
        bool m_deleting;
        /// <summary>
        ///  Deletes entity
        /// </summary>
        public override void Delete()
        {
            if (m_deleting) return;
            try
            {
                m_deleting = true;

                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                m_deleting = false;
            }
        }
    }
}
