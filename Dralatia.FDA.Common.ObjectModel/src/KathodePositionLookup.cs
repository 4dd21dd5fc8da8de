/*
 * Models one cathode position lookup entry: a byte Code as its only key, plus German and English
 * labels, each held in a PropertyItem wired to the base change handlers. It also owns a tracked
 * collection of NetzBefischungDetails. Changes to that collection run a fixup that points added
 * items back at this entry and detaches removed ones. Text picks a label by the current thread's
 * UI culture.
 */
using System.Linq.Expressions;
using System.Collections.Specialized;
using System.Threading;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[KathodePositionLookup] Code={Code}, State={State}")]
    public class KathodePositionLookup :  EntityBase
    {
        #region Construction
		public KathodePositionLookup()
		{
			PropertyItem p = new PropertyItem(this, "Code", typeof(byte), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("Code", p);
			p = new PropertyItem(this, "TextDE", typeof(string), false, true, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextDE", p);
			p = new PropertyItem(this, "TextEN", typeof(string), false, false, false);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TextEN", p);
			NavigationPropertyItemBase n;
			// The fixup takes collection-change arguments, which is how adding to or removing from
			// tfNetzBefischungDetails keeps each item's KathodePosition in step.
			n = new NavigationPropertyItemCollection<NetzBefischungDetails>(this, "tfNetzBefischungDetails", FixuptfNetzBefischungDetails, false);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("tfNetzBefischungDetails", n);
		}
        #endregion

        #region Properties

        public byte Code
        {
            get { return (byte)m_properties["Code"].Value; }
            set { m_properties["Code"].Value = value; }
        }
        
        public string TextDE
        {
            get { return (string)m_properties["TextDE"].Value; }
            set { m_properties["TextDE"].Value = value; }
        }
        
        public string TextEN
        {
            get { return (string)m_properties["TextEN"].Value; }
            set { m_properties["TextEN"].Value = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<NetzBefischungDetails> tfNetzBefischungDetails
        {
            get { return (m_navProperties["tfNetzBefischungDetails"] as NavigationPropertyItemCollection<NetzBefischungDetails>).ValueCollection; }
            internal set { (m_navProperties["tfNetzBefischungDetails"] as NavigationPropertyItemCollection<NetzBefischungDetails>).ValueCollection = value; }
        }
        


#pragma warning disable 162  // unreachable code
        private void FixuptfNetzBefischungDetails(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (NetzBefischungDetails item in e.NewItems) 
                {
                    // Each added item is pointed at this entry, overwriting any position it held
                    // before.
                    item.KathodePosition = this;
                }
            }
            if (e.OldItems != null)
            {
				foreach(NetzBefischungDetails item in e.OldItems)
				{
					// The link is cleared only while it still points here, so an item already
					// moved to another position keeps its new one. A Reset event carries no item
					// lists, so neither loop runs for it.
					if (item.KathodePosition == this)
						item.KathodePosition = null;
				}
            }
        }
#pragma warning restore 162

        #endregion
                
        
        [DoNotSerialize]
        public string Text
        {
            get
            {
                // Example: de-AT fails the first test but its parent de passes, giving TextDE;
                // en-US and fr-FR fail both and give TextEN. The culture is per thread, so two
                // threads may see different labels for the same entry.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    return this.TextDE;
                else
                    return this.TextEN;
            }
            set
            {
                // Only the label chosen by the same culture test is written; the other language's
                // text stays unchanged.
                if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" ||
                    Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
                    this.TextDE = value;
                else
                    this.TextEN = value;
            }

        }
    }

}
