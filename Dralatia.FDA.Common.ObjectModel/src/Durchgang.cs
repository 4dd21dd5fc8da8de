/*
 * Represents one pass of a fishing survey, keyed by IdDurchgang. It points to its parent
 * Befischung through the IdBefischung foreign key and owns a collection of Fisch entities. Scalar
 * values are change-tracked PropertyItem objects, while the two relationships are navigation items
 * whose fixup callbacks keep both ends consistent. Setting Befischung updates the parent's
 * DurchgangSet and the key, and adding or removing a Fisch sets or clears that fish's Durchgang.
 * Delete detaches the pass from its parent, deletes every fish in it, and then asks the data
 * provider to remove the pass itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[Durchgang] IdDurchgang={IdDurchgang}, State={State}")]
    public class Durchgang : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// Guards Delete against running again while a delete of this same pass is already in
        /// progress.
        /// </summary>
        bool m_deleting = false;

        public Durchgang()
        {
           PropertyItem prop;
            prop = new PropertyItem(this, "IdDurchgang", typeof(System.Int32), true, true, true);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_keys.Add(prop);
            m_properties.Add("IdDurchgang", prop);
            prop = new PropertyItem(this, "IdBefischung", typeof(System.Int32), false, true, true);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("IdBefischung", prop);
            prop = new PropertyItem(this, "DGNr", typeof(System.Byte), false, true, false);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DGNr", prop);
            prop = new PropertyItem(this, "DGBerechnet", typeof(System.Boolean), false, true, false);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("DGBerechnet", prop);
            prop = new PropertyItem(this, "FangNull", typeof(System.Boolean), false, true, false);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("FangNull", prop);
            prop = new PropertyItem(this, "Timestamp", typeof(System.Byte[]), false, true, true);
            prop.PropertyChanging += OnPropertyItemValueChanging;
            prop.PropertyChanged += OnPropertyItemValueChanged;
            m_properties.Add("Timestamp", prop);

            NavigationPropertyItemBase navProp;
            // FixupBefischung is handed to the navigation item as its fixup callback and receives
            // the previous parent as its argument.
            navProp = new NavigationPropertyItemEntity<Befischung>(this, "Befischung", new FixupMethod<Befischung>(FixupBefischung), false);
            // The foreign-key item and the navigation item are registered with each other in both
            // directions, tying IdBefischung to the Befischung reference.
            m_properties["IdBefischung"].AddNavigationPropertyReference(navProp);
            navProp.AddForeignKeyReference(m_properties["IdBefischung"]);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("Befischung", navProp);
            // FixupFischSet is attached as a collection-changed handler, so it sees every item
            // added to or removed from FischSet.
            navProp = new NavigationPropertyItemCollection<Fisch>(this, "FischSet", new NotifyCollectionChangedEventHandler(FixupFischSet), true);
            navProp.PropertyChanging += OnNavigationPropertyChanging;
            navProp.PropertyChanged += OnNavigationPropertyChanged;
            m_navProperties.Add("FischSet", navProp);

        }

        public System.Int32 IdDurchgang
        {
            get { return (System.Int32)m_properties["IdDurchgang"].Value; }
            set { m_properties["IdDurchgang"].Value = value; }
        }
        public System.Int32 IdBefischung
        {
            get { return (System.Int32)m_properties["IdBefischung"].Value; }
            set { m_properties["IdBefischung"].Value = value; }
        }
        public System.Byte DGNr
        {
            get { return (System.Byte)m_properties["DGNr"].Value; }
            set { m_properties["DGNr"].Value = value; }
        }
        public System.Boolean DGBerechnet
        {
            get { return (System.Boolean)m_properties["DGBerechnet"].Value; }
            set { m_properties["DGBerechnet"].Value = value; }
        }
        public System.Boolean FangNull
        {
            get { return (System.Boolean)m_properties["FangNull"].Value; }
            set { m_properties["FangNull"].Value = value; }
        }
        public System.Byte[] Timestamp
        {
            get { return (System.Byte[])m_properties["Timestamp"].Value; }
            set { m_properties["Timestamp"].Value = value; }
        }
       [DebuggerBrowsable(DebuggerBrowsableState.Never)]
       public Befischung Befischung
        {
            get
            {
                return (m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped;
            }
            set
            {
                (m_navProperties["Befischung"] as NavigationPropertyItemEntity<Befischung>).ValueTyped = value;
            }
        }

        void FixupBefischung(Befischung previousValue)
        {
            // Moving a pass from a Befischung with IdBefischung 7 to one with 9 takes it out of
            // the first DurchgangSet, adds it to the second, and sets IdBefischung to 9.
            if (previousValue != null && previousValue.DurchgangSet.Contains(this))
            {
                previousValue.DurchgangSet.RemoveInternal(this);
            }
            // If the new reference is null, the pass is only detached and IdBefischung keeps its
            // last value. The Contains check keeps the pass from appearing twice in the parent's
            // set.
            if (Befischung != null && Befischung.DurchgangSet != null)
            {
                if (!Befischung.DurchgangSet.Contains(this))
                {
                    Befischung.DurchgangSet.AddInternal(this);
                }
                IdBefischung = Befischung.IdBefischung;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TrackableCollection<Fisch> FischSet
        {
            get
            {
                return (m_navProperties["FischSet"] as NavigationPropertyItemCollection<Fisch>).ValueCollection;
            }
            internal set
            {
                (m_navProperties["FischSet"] as NavigationPropertyItemCollection<Fisch>).ValueCollection = value;
            }
        }

        private void FixupFischSet(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each fish added to the set gets this pass as its Durchgang, so adding from the
            // collection side also sets the fish's reference.
            if (e.NewItems != null)
            {
                foreach (Fisch item in e.NewItems)
                {
                    item.Durchgang = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Fisch item in e.OldItems)
                {
                    // A removed fish is detached only if it still points here. A fish already
                    // reassigned to another pass keeps its new reference.
                    if (ReferenceEquals(item.Durchgang, this))
                    {
                        item.Durchgang = null;
                    }
                }
            }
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
                // Runs with m_deleting already set, so if removal from the parent's DurchgangSet
                // leads back into Delete, the nested call returns at once.
                if (Befischung != null)
                {
                    Befischung.DurchgangSet.Remove(this);
                }
               if(FischSet != null)
                {
                    // Iterates over an array copy, so the loop still visits every fish even if a
                    // deletion removes it from FischSet.
                    foreach(var entity in FischSet.ToArray())
                    {
                       entity.Delete();
                    }
                }
               // With no data provider, the pass is only detached and its fish deleted; nothing is
               // passed to RemoveEntity.
               if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Cleared in finally, so an exception from a fish's Delete or from RemoveEntity
                // still leaves the pass deletable later.
                m_deleting = false;
            }
        }
    }
}
