/*
 * Represents one species entry of a reference catalogue, keyed by catalogue id plus species code,
 * with a status code and a timestamp. Three navigation links, to the status lookup, the fish
 * species and the catalogue, are each tied to their foreign key PropertyItem in both directions.
 * When a link is set, its fixup copies the related key into that column. The species and catalogue
 * fixups also move this entry between the LeitbildArtSet collections of the old and new targets.
 * Delete detaches the entry from its catalogue and hands it to the data provider, guarded against
 * re-entry.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[LeitbildArt] IdLeitbildkatalog={IdLeitbildkatalog}, ArtCode={ArtCode}, State={State}")]
    public class LeitbildArt :  EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// This flag is set only while Delete runs, and it makes a nested Delete call on the same
        /// object return at once.
        /// </summary>
        bool m_deleting;
        #region Construction
		public LeitbildArt()
		{
			PropertyItem p = new PropertyItem(this, "IdLeitbildkatalog", typeof(int), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("IdLeitbildkatalog", p);
			p = new PropertyItem(this, "ArtCode", typeof(string), true, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(p);
			m_properties.Add("ArtCode", p);
			p = new PropertyItem(this, "IdStatus", typeof(string), false, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("IdStatus", p);
			p = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
			p.PropertyChanging += OnPropertyItemValueChanging;
			p.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Timestamp", p);
			NavigationPropertyItemBase n;
			n = new NavigationPropertyItemEntity<LeitbildStatusLookup>(this, "LeitbildStatus", FixupLeitbildStatus, true);
			m_properties["IdStatus"].AddNavigationPropertyReference(n);
			n.AddForeignKeyReference(m_properties["IdStatus"]);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("LeitbildStatus", n);
			// ArtCode and IdLeitbildkatalog are both part of the key and foreign keys for the
			// links below. A fixup that copies a linked key therefore also changes this entry's
			// composite key.
			n = new NavigationPropertyItemEntity<FischArt>(this, "FischArt", FixupFischArt, false);
			m_properties["ArtCode"].AddNavigationPropertyReference(n);
			n.AddForeignKeyReference(m_properties["ArtCode"]);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("FischArt", n);
			n = new NavigationPropertyItemEntity<LeitbildKatalog>(this, "Leitbildkatalog", FixupLeitbildkatalog, false);
			m_properties["IdLeitbildkatalog"].AddNavigationPropertyReference(n);
			n.AddForeignKeyReference(m_properties["IdLeitbildkatalog"]);
            n.PropertyChanging += OnNavigationPropertyChanging;
            n.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Leitbildkatalog", n);
		}
        #endregion

        #region Properties

        public int IdLeitbildkatalog
        {
            get { return (int)m_properties["IdLeitbildkatalog"].Value; }
            set { m_properties["IdLeitbildkatalog"].Value = value; }
        }
        
        public string ArtCode
        {
            get { return (string)m_properties["ArtCode"].Value; }
            set { m_properties["ArtCode"].Value = value; }
        }
        
        public string IdStatus
        {
            get { return (string)m_properties["IdStatus"].Value; }
            set { m_properties["IdStatus"].Value = value; }
        }
        
        public byte[] Timestamp
        {
            get { return (byte[])m_properties["Timestamp"].Value; }
            set { m_properties["Timestamp"].Value = value; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LeitbildStatusLookup LeitbildStatus
        {
            get { return (m_navProperties["LeitbildStatus"] as NavigationPropertyItemEntity<LeitbildStatusLookup>).ValueTyped; }
            set { (m_navProperties["LeitbildStatus"] as NavigationPropertyItemEntity<LeitbildStatusLookup>).ValueTyped = value; }
        }
        


#pragma warning disable 162  // unreachable code
        private void FixupLeitbildStatus(LeitbildStatusLookup previousValue)
        {
			// Setting LeitbildStatus to null leaves IdStatus at its previous code; only a non-null
			// status copies its Code.
			if (this.LeitbildStatus != null)
			{
				IdStatus = LeitbildStatus.Code;
			}
        }
#pragma warning restore 162
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FischArt FischArt
        {
            get { return (m_navProperties["FischArt"] as NavigationPropertyItemEntity<FischArt>).ValueTyped; }
            set { (m_navProperties["FischArt"] as NavigationPropertyItemEntity<FischArt>).ValueTyped = value; }
        }
        


#pragma warning disable 162  // unreachable code
        private void FixupFischArt(FischArt previousValue)
        {
            // The entry is taken out of the previous species' set before it is added to the new
            // one. Both steps check Contains first, so a repeated assignment does not add it
            // twice.
            if (previousValue != null && previousValue.LeitbildArtSet.Contains(this))
            {
                previousValue.LeitbildArtSet.RemoveInternal(this);
            }
            if (this.FischArt != null)
            {
                if (this.FischArt.LeitbildArtSet != null)
                {
                    if (!this.FischArt.LeitbildArtSet.Contains(this))
                    {
                        this.FischArt.LeitbildArtSet.AddInternal(this);
                    }
                    // ArtCode is copied only when the new species has a LeitbildArtSet; if that
                    // set is null, the link is kept but ArtCode keeps its old value.
                    ArtCode = this.FischArt.ArtCode;
                }
            }
        }
#pragma warning restore 162
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LeitbildKatalog Leitbildkatalog
        {
            get { return (m_navProperties["Leitbildkatalog"] as NavigationPropertyItemEntity<LeitbildKatalog>).ValueTyped; }
            set { (m_navProperties["Leitbildkatalog"] as NavigationPropertyItemEntity<LeitbildKatalog>).ValueTyped = value; }
        }
        


#pragma warning disable 162  // unreachable code
        private void FixupLeitbildkatalog(LeitbildKatalog previousValue)
        {
            if (previousValue != null && previousValue.LeitbildArtSet.Contains(this))
            {
                previousValue.LeitbildArtSet.RemoveInternal(this);
            }
            if (Leitbildkatalog != null)
            {
                if (Leitbildkatalog.LeitbildArtSet != null)
                {
                    if (!Leitbildkatalog.LeitbildArtSet.Contains(this))
                    {
                        Leitbildkatalog.LeitbildArtSet.AddInternal(this);
                    }
                    // Example: moving the entry from catalogue 3 to catalogue 7 removes it from
                    // 3's LeitbildArtSet, adds it to 7's and sets IdLeitbildkatalog to 7, which
                    // also changes this entry's composite key.
                    IdLeitbildkatalog = Leitbildkatalog.IdLeitbildkatalog;
                }
            }
        }
#pragma warning restore 162

        #endregion
                
        
        public override void Delete() 
        {
            // If removing the entry from the catalogue collection leads back into Delete, the
            // nested call stops here.
            if(m_deleting)
                return;
            try
            {
                m_deleting = true;
                if (Leitbildkatalog != null)
                {
                    Leitbildkatalog.LeitbildArtSet.Remove(this);
                }
                // Without a data provider, the entry is only detached from its catalogue's
                // collection.
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Clearing the flag in finally means a failed delete does not leave the object
                // refusing every later Delete call.
                m_deleting = false;
            }
        }
    }

}
