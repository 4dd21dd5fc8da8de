/*
 * Represents one row of the VIEW_AufnahmeLetzteBewertung view as an entity whose two integer
 * columns are both registered as keys, so a row is identified by the pair IdAufnahme and
 * IdLeitbildkatalog. The constructor builds one PropertyItem per column and connects its changing
 * and changed events to the base-class handlers. The typed properties hold no state of their own;
 * they only read and write those items by name.
 */
namespace Dralatia.FDA.Common.ObjectModel {
	using System;
	using System.ComponentModel;

	/// <summary>
	/// View object for VIEW_AufnahmeLetzteBewertung
	/// </summary>
[System.Diagnostics.DebuggerDisplay("[AufnahmeLetzteBewertungView] IdAufnahme={IdAufnahme}, IdLeitbildkatalog={IdLeitbildkatalog}, State={State}")]
	public class AufnahmeLetzteBewertungView : EntityBase {

		public AufnahmeLetzteBewertungView() {

			// Create a PropertyItem class for each of the fields in the VIEW_AufnahmeLetzteBewertung view

			PropertyItem pi;

			// Create the IdAufnahme PropertyItem
			pi = new PropertyItem(this, "IdAufnahme", typeof(System.Int32), true, true, true);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(pi);
			m_properties.Add("IdAufnahme", pi);

			// Create the IdLeitbildkatalog PropertyItem
			pi = new PropertyItem(this, "IdLeitbildkatalog", typeof(System.Int32), true, true, true);
			pi.PropertyChanging += new PropertyChangingEventHandler(OnPropertyItemValueChanging);
			pi.PropertyChanged  += new PropertyChangedEventHandler(OnPropertyItemValueChanged);
			m_keys.Add(pi);
			m_properties.Add("IdLeitbildkatalog", pi);

		}		
		
		public System.Int32 IdAufnahme {
			// Unboxing to Int32 throws NullReferenceException if the item's Value is null, so this
			// getter needs a value to have been set first.
			get { return (System.Int32)m_properties["IdAufnahme"].Value; }
			set { m_properties["IdAufnahme"].Value = value; }
		}		
		
		public System.Int32 IdLeitbildkatalog {
			get { return (System.Int32)m_properties["IdLeitbildkatalog"].Value; }
			set { m_properties["IdLeitbildkatalog"].Value = value; }
		}		

	}
}
