/*
 * Defines the flowing-water entity, whose scalar fields and links to sections, citations, route,
 * barriers, wastewater inlets, guiding-model catalogues and fishing districts are all held as
 * registered property items rather than plain fields. The constructor registers every item in the
 * base class dictionaries and wires its change events, and the typed properties only read and
 * write those items. When a link changes, a fixup method updates the other side so both ends stay
 * consistent. Delete walks the links, deleting or detaching dependents first and removing this
 * entity from the data provider last, with a flag that blocks re-entry.
 */
using System ;
using System.Collections.Generic ;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
	[System.Diagnostics.DebuggerDisplay("[FliessGewaesser] IdGewaesser={IdGewaesser}, State={State}")]
	public class FliessGewaesser : EditableEntityBase, IValidateableObject
	{
		/// <summary>
		/// Builds the item tables that every property below reads from, so all registrations must
		/// run before any property is touched; a name used in a getter but never added here would
		/// make the dictionary lookup throw.
		/// </summary>
		public FliessGewaesser()
		{
			PropertyItem lPropertyItem;

			// IdGewaesser is the only item added to m_keys, so it alone forms this entity's key;
			// every item also routes its changing and changed events to the base class handlers.
			lPropertyItem = new PropertyItem(this, "IdGewaesser", typeof (System.Int32), true, true, true );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(lPropertyItem);
			m_properties.Add("IdGewaesser", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Name", typeof (System.String), false, true, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Name", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "AliasName", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("AliasName", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "Flussregion", typeof (System.Nullable<byte>), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Flussregion", lPropertyItem);

			lPropertyItem = new PropertyItem(this, "RouteId", typeof (System.String), false, false, false );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("RouteId", lPropertyItem);

			// Timestamp is registered like any other scalar item but is not added to m_keys, so it
			// plays no part in the entity key.
			lPropertyItem = new PropertyItem(this, "Timestamp", typeof (byte[]), false, true, true );
			lPropertyItem.PropertyChanging += OnPropertyItemValueChanging;
			lPropertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Timestamp", lPropertyItem);

			NavigationPropertyItemBase lNavigationPropertyItem;

			// Each navigation item is given its fixup method, which runs when the collection or
			// reference changes and keeps the back reference on the other side in step.
			lNavigationPropertyItem = new NavigationPropertyItemCollection<StreckeInfo>(this, "StreckeInfoSet", FixupStreckeInfoSet, true);
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("StreckeInfoSet", lNavigationPropertyItem);

			// Citations are linked many-to-many, so their fixup edits each citation's own set of
			// waters rather than a single back reference.
			lNavigationPropertyItem = new NavigationPropertyItemCollection<Zitat>(this, "ZitatSet", FixupZitatSet, false);
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("ZitatSet", lNavigationPropertyItem);

			// Routen is a single entity, not a collection, so its fixup receives the previous
			// value instead of collection change arguments.
			lNavigationPropertyItem = new NavigationPropertyItemEntity<FliessGewaesserRouten>(this, "Routen", FixupRouten, false );
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("Routen", lNavigationPropertyItem);

			lNavigationPropertyItem = new NavigationPropertyItemCollection<Wanderhindernis>(this, "WanderhindernisSet", FixupWanderhindernisSet, true);
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("WanderhindernisSet", lNavigationPropertyItem);

			lNavigationPropertyItem = new NavigationPropertyItemCollection<Abwassereintrag>(this, "AbwassereintragSet", FixupAbwassereintragSet, true);
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("AbwassereintragSet", lNavigationPropertyItem);

			lNavigationPropertyItem = new NavigationPropertyItemCollection<LeitbildKatalog>(this, "LeitbildkatalogSet", FixupLeitbildkatalogSet, true);
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("LeitbildkatalogSet", lNavigationPropertyItem);

			lNavigationPropertyItem = new NavigationPropertyItemCollection<Fischereirevier>(this, "FischereirevierSet", FixupFischereirevierSet, false);
			lNavigationPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			lNavigationPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("FischereirevierSet", lNavigationPropertyItem);

		}

		/// <summary>
		/// The getter unboxes the stored object, so it needs a non-null Int32 in the item; an empty
		/// value would throw on read.
		/// </summary>
		public int IdGewaesser
		{
			get { return (int)m_properties["IdGewaesser"].Value; }
			set { m_properties["IdGewaesser"].Value = value; }
		}
		public string Name
		{
			get { return (string)m_properties["Name"].Value; }
			set { m_properties["Name"].Value = value; }
		}
		public string AliasName
		{
			get { return (string)m_properties["AliasName"].Value; }
			set { m_properties["AliasName"].Value = value; }
		}
		public System.Nullable<byte> Flussregion
		{
			get { return (System.Nullable<byte>)m_properties["Flussregion"].Value; }
			set { m_properties["Flussregion"].Value = value; }
		}
		public string RouteId
		{
			get { return (string)m_properties["RouteId"].Value; }
			set { m_properties["RouteId"].Value = value; }
		}
		public byte[] Timestamp
		{
			get { return (byte[])m_properties["Timestamp"].Value; }
			set { m_properties["Timestamp"].Value = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.TrackableCollection<Dralatia.FDA.Common.ObjectModel.StreckeInfo> StreckeInfoSet
		{
			get { return ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.StreckeInfo>)m_navProperties["StreckeInfoSet"]).ValueCollection; }
			internal set { ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.StreckeInfo>)m_navProperties["StreckeInfoSet"]).ValueCollection = value; }
		}

		/// <summary>
		/// Makes each added section point back to this water and clears the back reference of each
		/// removed one.
		/// </summary>
		private void FixupStreckeInfoSet( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
		{
			if (e.NewItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.StreckeInfo item in e.NewItems)
				{
					item.FliessGewaesser = this;
				}

			if (e.OldItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.StreckeInfo item in e.OldItems)
				{ 
					// An old item is cleared only if it still points here, so a section already
					// moved to another water keeps its new parent.
					if (item.FliessGewaesser == this)
					{
						item.FliessGewaesser = null;
					}
				}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.TrackableCollection<Dralatia.FDA.Common.ObjectModel.Zitat> ZitatSet
		{
			get { return ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Zitat>)m_navProperties["ZitatSet"]).ValueCollection; }
			internal set { ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Zitat>)m_navProperties["ZitatSet"]).ValueCollection = value; }
		}

		/// <summary>
		/// Keeps each citation's set of waters in step with this water's set of citations.
		/// </summary>
		private void FixupZitatSet( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
		{
			if (e.NewItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Zitat item in e.NewItems)
				{
					// The Contains check means adding a citation that already lists this water
					// leaves its set unchanged, so no duplicate entry is made.
					if (!item.FliessGewaesserSet.Contains(this))
					{
						item.FliessGewaesserSet.AddInternal(this);
					}
				}

			if (e.OldItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Zitat item in e.OldItems)
				{ 
					// Removal is skipped when the citation no longer lists this water, so a
					// repeated removal does nothing.
					if (item.FliessGewaesserSet.Contains(this))
					{
						item.FliessGewaesserSet.RemoveInternal(this);
					}
				}

		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten Routen
		{
			get { return ((NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>)m_navProperties["Routen"]).ValueTyped; }
			set { ((NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>)m_navProperties["Routen"]).ValueTyped = value; }
		}

		/// <summary>
		/// Detaches the old route if it still points here, then points the new route back at this
		/// water, keeping the one-to-one link consistent on both ends.
		/// </summary>
		private void FixupRouten(Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten previousValue)
		{
			if (previousValue != null && previousValue.FliessGewaesser == this)
			{
			    previousValue.FliessGewaesser = null;
			 }
			
			// Reads the new value through the property, so this step relies on the item holding
			// the new route by the time the fixup runs.
			if (Routen != null)
			{
				Routen.FliessGewaesser = this;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.TrackableCollection<Dralatia.FDA.Common.ObjectModel.Wanderhindernis> WanderhindernisSet
		{
			get { return ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Wanderhindernis>)m_navProperties["WanderhindernisSet"]).ValueCollection; }
			internal set { ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Wanderhindernis>)m_navProperties["WanderhindernisSet"]).ValueCollection = value; }
		}

		/// <summary>
		/// Same back-reference pattern as the section fixup, applied to migration barriers.
		/// </summary>
		private void FixupWanderhindernisSet( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
		{
			if (e.NewItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Wanderhindernis item in e.NewItems)
				{
					item.FliessGewaesser = this;
				}

			if (e.OldItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Wanderhindernis item in e.OldItems)
				{ 
					if (item.FliessGewaesser == this)
					{
						item.FliessGewaesser = null;
					}
				}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.TrackableCollection<Dralatia.FDA.Common.ObjectModel.Abwassereintrag> AbwassereintragSet
		{
			get { return ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Abwassereintrag>)m_navProperties["AbwassereintragSet"]).ValueCollection; }
			internal set { ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Abwassereintrag>)m_navProperties["AbwassereintragSet"]).ValueCollection = value; }
		}

		/// <summary>
		/// Same back-reference pattern as the section fixup, applied to wastewater inlets.
		/// </summary>
		private void FixupAbwassereintragSet( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
		{
			if (e.NewItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Abwassereintrag item in e.NewItems)
				{
					item.FliessGewaesser = this;
				}

			if (e.OldItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Abwassereintrag item in e.OldItems)
				{ 
					if (item.FliessGewaesser == this)
					{
						item.FliessGewaesser = null;
					}
				}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.TrackableCollection<Dralatia.FDA.Common.ObjectModel.LeitbildKatalog> LeitbildkatalogSet
		{
			get { return ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.LeitbildKatalog>)m_navProperties["LeitbildkatalogSet"]).ValueCollection; }
			internal set { ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.LeitbildKatalog>)m_navProperties["LeitbildkatalogSet"]).ValueCollection = value; }
		}

		/// <summary>
		/// Same back-reference pattern as the section fixup, applied to guiding-model catalogues.
		/// </summary>
		private void FixupLeitbildkatalogSet( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
		{
			if (e.NewItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.LeitbildKatalog item in e.NewItems)
				{
					item.FliessGewaesser = this;
				}

			if (e.OldItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.LeitbildKatalog item in e.OldItems)
				{ 
					if (item.FliessGewaesser == this)
					{
						item.FliessGewaesser = null;
					}
				}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never )]
		public Dralatia.FDA.Common.ObjectModel.TrackableCollection<Dralatia.FDA.Common.ObjectModel.Fischereirevier> FischereirevierSet
		{
			get { return ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Fischereirevier>)m_navProperties["FischereirevierSet"]).ValueCollection; }
			internal set { ((NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Fischereirevier>)m_navProperties["FischereirevierSet"]).ValueCollection = value; }
		}

		/// <summary>
		/// Same back-reference pattern as the section fixup, applied to fishing districts.
		/// </summary>
		private void FixupFischereirevierSet( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
		{
			if (e.NewItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Fischereirevier item in e.NewItems)
				{
					item.FliessGewaesser = this;
				}

			if (e.OldItems != null)
				foreach (Dralatia.FDA.Common.ObjectModel.Fischereirevier item in e.OldItems)
				{ 
					if (item.FliessGewaesser == this)
					{
						item.FliessGewaesser = null;
					}
				}
		}

		/// <summary>
		/// Set only while Delete runs, so a nested call back into Delete on this water returns at
		/// once.
		/// </summary>
		private bool m_deleting;

		[DoNotSerialize]
		public string DisplayName
		{
			get
			{
				// C# turns a null Name or RouteId into an empty string here, so a water named "X"
				// with no route shows as "X ()".
				return 
				Name+" (" + RouteId + ")";
			}
		}

		/// <summary>
		/// Deletes sections, the route, barriers, inlets and catalogues, detaches citations, then
		/// removes this water from the data provider; fishing districts are not touched and stay
		/// linked.
		/// </summary>
		public override void Delete()
		{
			if ( m_deleting )
				return;

			try
            {
                m_deleting = true;

                // Load the lazy loaded properties in order to make the delete work because
                // the properties need to be loaded in order to be fixed up. m_deleting makes
                // sure that we avoid infinite recursion.
                { var _ = ZitatSet; }
                // The route is read into a local before the cascade starts, so the same route
                // object is deleted later even if the section deletes change the link in between.
                var routen = Routen;

				if (StreckeInfoSet != null)
				{
				    // ToArray takes a snapshot because deleting a child may change this collection
				    // while it is being walked, which would break a direct foreach.
				    foreach (var _entity in StreckeInfoSet.ToArray())
				    {
				        _entity.Delete();
				    }
				}
				if (ZitatSet != null)
				{
				    foreach (var _entity in ZitatSet.ToArray())
				    {
				        // Citations are only unlinked, not deleted, since other waters may still
				        // cite them; each Remove runs the fixup that takes this water out of the
				        // citation's set.
				        ZitatSet.Remove(_entity);
				    }
				}
				if (routen != null)
				{
				    routen.Delete();
				}
				if (WanderhindernisSet != null)
				{
				    foreach (var _entity in WanderhindernisSet.ToArray())
				    {
				        _entity.Delete();
				    }
				}
				if (AbwassereintragSet != null)
				{
				    foreach (var _entity in AbwassereintragSet.ToArray())
				    {
				        _entity.Delete();
				    }
				}
				if (LeitbildkatalogSet != null)
				{
				    foreach (var _entity in LeitbildkatalogSet.ToArray())
				    {
				        _entity.Delete();
				    }
				}
				// The provider is told last, after all dependents have been handled; with no
				// provider the entity is only detached in memory.
				if (m_dataProvider != null)
				{
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{

				// Reset in finally so a failed cascade still leaves the entity able to run Delete
				// again.
				m_deleting = false;
			}
		}

	}
}
