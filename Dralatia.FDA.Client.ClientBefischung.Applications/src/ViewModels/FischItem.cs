/*
 * Wraps one Fisch as an editable grid row. It holds the entity, a pass number kept apart from the
 * entity, and a length shown at ten times the stored value. Rows built without a Fisch are flagged
 * new, so that FischeEditViewModel attaches a fresh entity when the row enters its collection.
 */
using System.Resources;
using System.Windows;
using Microsoft.Win32;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels
{
    public class FischItem : DataModel, IValidationViewModel
    {
        private Fisch m_fisch;
        private int m_durchgangNr;

        /// <summary>
        /// Rows from this constructor start with no Fisch and pass number 0; FischeEditViewModel
        /// supplies both when the row is added to its FischSet.
        /// </summary>
        public FischItem()
        {
            IsNew = true;
        }

        public FischItem(Fisch fisch)
        {
            m_fisch = fisch;
            IsNew = false;
            // A Fisch without a Durchgang leaves the pass number at 0.
            if (fisch.Durchgang != null)
            {
                m_durchgangNr = fisch.Durchgang.DGNr;
            }
        }

        public Fisch Fisch
        {
            get
            {
                return m_fisch;
            }
            set
            {
                if (!ReferenceEquals(m_fisch, value))
                {
                    m_fisch = value;
                    RaisePropertyChanged(() => Fisch);
                }
            }
        }

        public bool IsNew { get; private set; }

        public int DurchgangNr
        {
            get
            {
                return m_durchgangNr;
            }
            set
            {
                if(m_durchgangNr != value)
                {
                    m_durchgangNr = value;
                    RaisePropertyChanged(() => DurchgangNr);
                }
            }
        }

        /// <summary>
        /// Ten times Fisch.Laenge: a stored 12.5 reads as 125, and writing 125 stores 12.5. Null
        /// passes through both ways. With no Fisch the getter returns null and the setter does
        /// nothing.
        /// </summary>
        public float? LaengeMM
        {
            get
            {
                if (m_fisch != null && m_fisch.Laenge != null)
                {
                    return m_fisch.Laenge.Value * 10f;
                }
                return null;
            }
            set
            {
                if (m_fisch != null)
                {
                    m_fisch.Laenge = (value == null) ? null : (float?)(value.Value / 10f);
                }
            }
        }

        public bool IsViewModelForObject(object entity)
        {
            // Reference comparison, since entity is typed object.
            return Fisch == entity;
        }
    }
}
