/*
 * Defines the change-tracked Log and LogTable entities. Each constructor registers one
 * PropertyItem per column in m_properties under its name, with the key also in m_keys, and wires
 * every item's changing and changed events to the base handlers; typed accessors then read and
 * write through those items by the same name string. A single navigation pair links the two types:
 * Log.LogTable holds one table and LogTable.LogSet holds its logs. FixupLogTable and FixupLogSet
 * keep both ends in step, so setting either side updates the other without adding an entry twice.
 */
using System;
using System.Linq;
using System.Diagnostics;

using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{
	[DebuggerDisplay("[Log] IdLog={IdLog}, State={State}")]
	public partial class Log : EditableEntityBase, IValidateableObject
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public Log()
		{
			// 1 key item code generation
			PropertyItem pi;

			// The key item is registered twice, in m_keys and in m_properties, and both hold the
			// same PropertyItem instance, so a value set through the IdLog accessor is seen
			// through either collection.
			pi =  new PropertyItem(this, "IdLog", typeof(long), true, true, true);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(pi);
			m_properties.Add("IdLog", pi);

			// 2 other properties code generation
			pi =  new PropertyItem(this, "TimeStamp", typeof(DateTime), false, true, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("TimeStamp", pi);
			pi =  new PropertyItem(this, "Benutzer", typeof(System.String), false, true, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Benutzer", pi);
			pi =  new PropertyItem(this, "Text", typeof(System.String), false, false, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Text", pi);
			pi =  new PropertyItem(this, "Details", typeof(System.String), false, false, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Details", pi);
			pi =  new PropertyItem(this, "RowID", typeof(System.String), false, false, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("RowID", pi);
			pi =  new PropertyItem(this, "OldValue", typeof(System.String), false, false, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("OldValue", pi);
			pi =  new PropertyItem(this, "NewValue", typeof(System.String), false, false, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("NewValue", pi);
			pi =  new PropertyItem(this, "Column", typeof(System.String), false, false, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Column", pi);
			pi =  new PropertyItem(this, "Level", typeof(System.Int32), false, true, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Level", pi);

			// 3 navigation properties code generation
			NavigationPropertyItemBase i;
			// FixupLogTable reads this.LogTable as the new table and its argument as the old one,
			// so it only gives the right result if the navigation item has already stored the new
			// value when it calls back.
			i = new NavigationPropertyItemEntity<LogTable>(this, "LogTable", FixupLogTable, false);
			i.PropertyChanging += OnNavigationPropertyChanging;
			i.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("LogTable", i);
		}

		// 4 Property Accessors
		public System.Int64 IdLog
		{
			// Getters unbox the stored object directly, so Value must already hold a boxed Int64;
			// TimeStamp and Level below carry the same requirement for their own value types.
			get { return (System.Int64)m_properties["IdLog"].Value; }
			set { m_properties["IdLog"].Value = value; }
		}

		public System.DateTime TimeStamp
		{
			get { return (System.DateTime)m_properties["TimeStamp"].Value; }
			set { m_properties["TimeStamp"].Value = value; }
		}

		public System.String Benutzer
		{
			get { return (System.String)m_properties["Benutzer"].Value; }
			set { m_properties["Benutzer"].Value = value; }
		}

		public System.String Text
		{
			get { return (System.String)m_properties["Text"].Value; }
			set { m_properties["Text"].Value = value; }
		}

		public System.String Details
		{
			get { return (System.String)m_properties["Details"].Value; }
			set { m_properties["Details"].Value = value; }
		}

		public System.String RowID
		{
			get { return (System.String)m_properties["RowID"].Value; }
			set { m_properties["RowID"].Value = value; }
		}

		public System.String OldValue
		{
			get { return (System.String)m_properties["OldValue"].Value; }
			set { m_properties["OldValue"].Value = value; }
		}

		public System.String NewValue
		{
			get { return (System.String)m_properties["NewValue"].Value; }
			set { m_properties["NewValue"].Value = value; }
		}

		public System.String Column
		{
			get { return (System.String)m_properties["Column"].Value; }
			set { m_properties["Column"].Value = value; }
		}

		public System.Int32 Level
		{
			get { return (System.Int32)m_properties["Level"].Value; }
			set { m_properties["Level"].Value = value; }
		}

		// 5 Navigation Properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Dralatia.FDA.Common.ObjectModel.LogTable LogTable
		{
			// The as-cast would yield null for an item of another type, which the constructor
			// rules out by registering a NavigationPropertyItemEntity<LogTable> under this exact
			// name.
			get { return ((m_navProperties["LogTable"] as NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.LogTable>).ValueTyped); }
			set { (m_navProperties["LogTable"] as NavigationPropertyItemEntity<Dralatia.FDA.Common.ObjectModel.LogTable>).ValueTyped = value; }
		}

		/// <summary>
		/// Moving a log L from table A to table B: setting L.LogTable = B calls this with A, which
		/// removes L from A.LogSet, then adds L to B.LogSet; the Contains checks keep L in each set
		/// at most once.
		/// </summary>
		private void FixupLogTable(LogTable previousValue)
		{
			if (previousValue != null && previousValue.LogSet.Contains(this))
			{
				previousValue.LogSet.RemoveInternal(this);
			}
		
			// A null LogTable means the log was detached, so only the removal above applies; a new
			// table whose LogSet is null is skipped rather than given a collection.
			if (this.LogTable != null)
			{
				if (this.LogTable.LogSet != null && !this.LogTable.LogSet.Contains(this))
				{
					this.LogTable.LogSet.AddInternal(this);
				}
			}
		}

	}

	[DebuggerDisplay("[LogTable] IdLogTable={IdLogTable}, State={State}")]
	public partial class LogTable : EditableEntityBase, IValidateableObject
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public LogTable()
		{
			// 1 key item code generation
			PropertyItem pi;

			// The table key is an int while Log's key is a long; each getter unboxes to its own
			// type, so the two key values cannot be swapped between the entities.
			pi =  new PropertyItem(this, "IdLogTable", typeof(int), true, true, true);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_keys.Add(pi);
			m_properties.Add("IdLogTable", pi);

			// 2 other properties code generation
			pi =  new PropertyItem(this, "Table", typeof(System.String), false, true, false);
			pi.PropertyChanging += OnPropertyItemValueChanging;
			pi.PropertyChanged += OnPropertyItemValueChanged;
			m_properties.Add("Table", pi);

			// 3 navigation properties code generation
			NavigationPropertyItemBase i;
			// FixupLogSet has the NotifyCollectionChangedEventHandler shape and handles the
			// collection side: logs added to LogSet are pointed at this table, logs removed lose
			// it.
			i = new NavigationPropertyItemCollection<Log>(this, "LogSet", FixupLogSet, false);
			i.PropertyChanging += OnNavigationPropertyChanging;
			i.PropertyChanged += OnNavigationPropertyChanged;
			m_navProperties.Add("LogSet", i);
		}

		// 4 Property Accessors
		public System.Int32 IdLogTable
		{
			get { return (System.Int32)m_properties["IdLogTable"].Value; }
			set { m_properties["IdLogTable"].Value = value; }
		}

		public System.String Table
		{
			get { return (System.String)m_properties["Table"].Value; }
			set { m_properties["Table"].Value = value; }
		}

		// 5 Navigation Properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TrackableCollection<Dralatia.FDA.Common.ObjectModel.Log> LogSet
		{
			// The setter is internal, so code outside the assembly changes membership through the
			// collection's own methods rather than by replacing it.
			get { return ((m_navProperties["LogSet"] as NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Log>).ValueCollection); }
			internal set { (m_navProperties["LogSet"] as NavigationPropertyItemCollection<Dralatia.FDA.Common.ObjectModel.Log>).ValueCollection = value; }
		}
		/// <summary>
		/// Adding L to B.LogSet sets L.LogTable = B, whose FixupLogTable then finds L already in
		/// B.LogSet and does not add it again, which ends the round trip between the two fixups.
		/// </summary>
		private void FixupLogSet(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (Log item in e.NewItems)
				{
					item.LogTable = this;
				}
			}
			if (e.OldItems != null)
			{
				foreach (Log item in e.OldItems)
				{
					// The reference check leaves alone a log that has already been pointed at
					// another table, so removing it from this set does not detach it from its new
					// owner.
					if (ReferenceEquals(item.LogTable, this))
						item.LogTable = null;
				}
			}
		}
	}
}
