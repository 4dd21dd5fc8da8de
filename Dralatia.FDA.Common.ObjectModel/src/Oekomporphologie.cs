/*
 * Holds one survey record as named property items rather than plain fields. The constructor
 * registers every scalar value and every navigation link in dictionaries inherited from
 * EditableEntityBase. Each public property then reads or writes its item by name, so every write
 * goes through the items that carry the change handlers. Each coded field is paired with a
 * navigation property: assigning a lookup object runs a fixup that copies the lookup's Code into
 * the coded field, and assigning null clears it. The Aufnahme link also keeps a back-reference on
 * the survey object and may copy the survey's key. Delete passes the entity to the data provider,
 * guarded against re-entry.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace Dralatia.FDA.Common.ObjectModel
{
	/// <summary>
	///     Encapsulates the data and business logic for an entity of the type Oekomporphologie.
	/// </summary>
	[DebuggerDisplay("[Oekomporphologie] IdAufnahme={IdAufnahme}, State={State}")]
	public class Oekomporphologie : EditableEntityBase, IValidateableObject
	{
		#region Constructors

		/// <summary>
		///     Constructs an <see cref="Oekomporphologie" />.
		/// </summary>
		public Oekomporphologie()
		{
			// initialize PropertyItems
			PropertyItem propertyItem = m_properties["IdAufnahme"] =
				new PropertyItem(this, "IdAufnahme", typeof(int), true, true, true);
			// Every item, key or not, gets the same pair of base handlers for its changing and
			// changed events. An item registered without these two lines would still store values,
			// but its writes would bypass the handlers this entity relies on for notification.
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// IdAufnahme is the only item this constructor adds to m_keys, and the only one built
			// with all three flags set to true.
			m_keys.Add(propertyItem);
			// Each chained assignment stores the new item in the dictionary and also rebinds the
			// local propertyItem. The two event lines that follow therefore attach to the item
			// just created. Moving them above the assignment would attach the handlers a second
			// time to the previous item and leave this one without any.
			m_properties["SBSchluff"] =
				propertyItem = new PropertyItem(this, "SBSchluff", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// Like SBSchluff, the remaining substrate items are byte? with all three flags false.
			// Nothing in this class checks their range or how they add up, so a value such as 255
			// is stored exactly as given.
			m_properties["SBSand"] =
				propertyItem = new PropertyItem(this, "SBSand", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["SBKies"] =
				propertyItem = new PropertyItem(this, "SBKies", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["SBSteine"] =
				propertyItem = new PropertyItem(this, "SBSteine", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["SBBloecke"] =
				propertyItem = new PropertyItem(this, "SBBloecke", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["SBAnstehFels"] =
				propertyItem = new PropertyItem(this, "SBAnstehFels", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// IdSBDiversitaet is the first coded field. Its third flag is true, as on every item a
			// navigation property is later linked to, while plain values such as the substrate
			// shares keep it false.
			m_properties["IdSBDiversitaet"] =
				propertyItem = new PropertyItem(this, "IdSBDiversitaet", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSErscheinungsBild"] =
				propertyItem = new PropertyItem(this, "IdGSErscheinungsBild", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// IdGSLinienfuehrung holds a string code, not a byte. The type given here has to agree
			// with the cast in its getter and with the default(string) its fixup writes when the
			// link is cleared.
			m_properties["IdGSLinienfuehrung"] =
				propertyItem = new PropertyItem(this, "IdGSLinienfuehrung", typeof(string), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSLaengsbaenke"] =
				propertyItem = new PropertyItem(this, "IdGSLaengsbaenke", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSKruemmungserosion"] =
				propertyItem = new PropertyItem(this, "IdGSKruemmungserosion", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSFischUnterstaende"] =
				propertyItem = new PropertyItem(this, "IdGSFischUnterstaende", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSBreitenvarianz"] =
				propertyItem = new PropertyItem(this, "IdGSBreitenvarianz", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSTiefenvarianz"] =
				propertyItem = new PropertyItem(this, "IdGSTiefenvarianz", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSStroemungsGeschw"] =
				propertyItem = new PropertyItem(this, "IdGSStroemungsGeschw", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSStroemDiversitaet"] =
				propertyItem = new PropertyItem(this, "IdGSStroemDiversitaet", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSSohlenstrukturen"] =
				propertyItem = new PropertyItem(this, "IdGSSohlenstrukturen", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// GSAlgenBewuchs sits among the coded GS fields but has no Id prefix. Its third flag
			// is false and no navigation property is linked to it below, so it behaves as a plain
			// value that is only changed by its own setter.
			m_properties["GSAlgenBewuchs"] =
				propertyItem = new PropertyItem(this, "GSAlgenBewuchs", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSSohlenverbau"] =
				propertyItem = new PropertyItem(this, "IdGSSohlenverbau", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// IdGSUferVerbLateral is the second string code. Like IdGSLinienfuehrung, it is
			// cleared with default(string) by its fixup.
			m_properties["IdGSUferVerbLateral"] =
				propertyItem = new PropertyItem(this, "IdGSUferVerbLateral", typeof(string), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSBeschattung"] =
				propertyItem = new PropertyItem(this, "IdGSBeschattung", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSUferBestockungLi"] =
				propertyItem = new PropertyItem(this, "IdGSUferBestockungLi", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["IdGSUferBestockungRe"] =
				propertyItem = new PropertyItem(this, "IdGSUferBestockungRe", typeof(byte?), false, false, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// The UN land-use items, like the substrate items, are plain byte? values. No
			// navigation link is attached to any of them, and their flags are all false.
			m_properties["UNWald"] =
				propertyItem = new PropertyItem(this, "UNWald", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["UNAcker"] =
				propertyItem = new PropertyItem(this, "UNAcker", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["UNGruenland"] =
				propertyItem = new PropertyItem(this, "UNGruenland", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["UNBrache"] =
				propertyItem = new PropertyItem(this, "UNBrache", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["UNPark"] =
				propertyItem = new PropertyItem(this, "UNPark", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["UNbebautMitFreifl"] =
				propertyItem = new PropertyItem(this, "UNbebautMitFreifl", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			m_properties["UNbebautOhneFreifl"] =
				propertyItem = new PropertyItem(this, "UNbebautOhneFreifl", typeof(byte?), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// Bemerkung is the only free-text item. Unlike the two string codes, it has no
			// navigation link and all its flags are false.
			m_properties["Bemerkung"] =
				propertyItem = new PropertyItem(this, "Bemerkung", typeof(string), false, false, false);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;
			// Timestamp is the only byte[] item. It shares its second and third flags with
			// IdAufnahme, but unlike IdAufnahme it is not added to m_keys.
			m_properties["Timestamp"] =
				propertyItem = new PropertyItem(this, "Timestamp", typeof(byte[]), false, true, true);
			propertyItem.PropertyChanging += OnPropertyItemValueChanging;
			propertyItem.PropertyChanged += OnPropertyItemValueChanged;

			// initialize NavigationItems
			NavigationPropertyItemBase navPropertyItem = m_navProperties["Aufnahme"] = 
				new NavigationPropertyItemEntity<AufnahmeInfo>(this, "Aufnahme", FixupAufnahme, false);
			// Linking has to happen after all scalar items exist, because each line looks up its
			// key item by name. A navigation block placed above the matching scalar registration
			// would find no item under that name.
			m_properties["IdAufnahme"].AddNavigationPropertyReference(navPropertyItem);
			// The link is recorded on both objects: the key item knows its navigation property and
			// the navigation item knows its foreign-key item. Each block below repeats this pair
			// of calls for its own key.
			navPropertyItem.AddForeignKeyReference(m_properties["IdAufnahme"]);
			// Navigation items report to a separate pair of base handlers from the scalar items. A
			// change of link and a change of its key therefore reach the base class through
			// different handlers.
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			// The Aufnahme item above was created with a final argument of false, while every
			// lookup link, starting with this one, passes true. FixupAufnahme is also the only
			// fixup that writes into the linked object itself.
			navPropertyItem = m_navProperties["GSBeschattung"] = 
				new NavigationPropertyItemEntity<BeschattungLookup>(this, "GSBeschattung", FixupGSBeschattung, true);
			m_properties["IdGSBeschattung"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSBeschattung"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			// DivVarianzLookup backs four links: SBDiversitaet, GSStroemDiversitaet,
			// GSBreitenvarianz and GSTiefenvarianz. Each has its own navigation item and its own
			// fixup, and each fixup writes only its own coded field.
			navPropertyItem = m_navProperties["SBDiversitaet"] = 
				new NavigationPropertyItemEntity<DivVarianzLookup>(this, "SBDiversitaet", FixupSBDiversitaet, true);
			m_properties["IdSBDiversitaet"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdSBDiversitaet"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSStroemDiversitaet"] = 
				new NavigationPropertyItemEntity<DivVarianzLookup>(this, "GSStroemDiversitaet", FixupGSStroemDiversitaet, true);
			m_properties["IdGSStroemDiversitaet"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSStroemDiversitaet"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSBreitenvarianz"] = 
				new NavigationPropertyItemEntity<DivVarianzLookup>(this, "GSBreitenvarianz", FixupGSBreitenvarianz, true);
			m_properties["IdGSBreitenvarianz"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSBreitenvarianz"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSTiefenvarianz"] = 
				new NavigationPropertyItemEntity<DivVarianzLookup>(this, "GSTiefenvarianz", FixupGSTiefenvarianz, true);
			m_properties["IdGSTiefenvarianz"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSTiefenvarianz"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSErscheinungsBild"] = 
				new NavigationPropertyItemEntity<ErscheinungsBildLookup>(this, "GSErscheinungsBild", FixupGSErscheinungsBild, true);
			m_properties["IdGSErscheinungsBild"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSErscheinungsBild"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSKruemmungserosion"] = 
				new NavigationPropertyItemEntity<KruemmungserosionLookup>(this, "GSKruemmungserosion", FixupGSKruemmungserosion, true);
			m_properties["IdGSKruemmungserosion"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSKruemmungserosion"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSLinienfuehrung"] = 
				new NavigationPropertyItemEntity<LinienfuehrungLookup>(this, "GSLinienfuehrung", FixupGSLinienfuehrung, true);
			m_properties["IdGSLinienfuehrung"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSLinienfuehrung"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			// MengeVorhandenLookup likewise backs three separate links, GSLaengsbaenke,
			// GSFischUnterstaende and GSSohlenstrukturen, each tied to its own coded field.
			navPropertyItem = m_navProperties["GSLaengsbaenke"] = 
				new NavigationPropertyItemEntity<MengeVorhandenLookup>(this, "GSLaengsbaenke", FixupGSLaengsbaenke, true);
			m_properties["IdGSLaengsbaenke"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSLaengsbaenke"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSFischUnterstaende"] = 
				new NavigationPropertyItemEntity<MengeVorhandenLookup>(this, "GSFischUnterstaende", FixupGSFischUnterstaende, true);
			m_properties["IdGSFischUnterstaende"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSFischUnterstaende"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSSohlenstrukturen"] = 
				new NavigationPropertyItemEntity<MengeVorhandenLookup>(this, "GSSohlenstrukturen", FixupGSSohlenstrukturen, true);
			m_properties["IdGSSohlenstrukturen"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSSohlenstrukturen"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSSohlenverbau"] = 
				new NavigationPropertyItemEntity<SohlenverbauLookup>(this, "GSSohlenverbau", FixupGSSohlenverbau, true);
			m_properties["IdGSSohlenverbau"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSSohlenverbau"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSStroemungsGeschw"] = 
				new NavigationPropertyItemEntity<StroemungsGeschwLookup>(this, "GSStroemungsGeschw", FixupGSStroemungsGeschw, true);
			m_properties["IdGSStroemungsGeschw"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSStroemungsGeschw"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			// The left and right bank links share the type UferBestockungLookup but point at
			// separate coded fields. Assigning one side leaves the other side's code untouched.
			navPropertyItem = m_navProperties["GSUferBestockungLi"] = 
				new NavigationPropertyItemEntity<UferBestockungLookup>(this, "GSUferBestockungLi", FixupGSUferBestockungLi, true);
			m_properties["IdGSUferBestockungLi"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSUferBestockungLi"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			navPropertyItem = m_navProperties["GSUferBestockungRe"] = 
				new NavigationPropertyItemEntity<UferBestockungLookup>(this, "GSUferBestockungRe", FixupGSUferBestockungRe, true);
			m_properties["IdGSUferBestockungRe"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSUferBestockungRe"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
			// The string-coded link follows the same registration steps as the byte-coded ones.
			// Its key item IdGSUferVerbLateral was registered as typeof(string) above, matching
			// the string its fixup writes.
			navPropertyItem = m_navProperties["GSUferVerbLateral"] = 
				new NavigationPropertyItemEntity<UferVerbLateralLookup>(this, "GSUferVerbLateral", FixupGSUferVerbLateral, true);
			m_properties["IdGSUferVerbLateral"].AddNavigationPropertyReference(navPropertyItem);
			navPropertyItem.AddForeignKeyReference(m_properties["IdGSUferVerbLateral"]);
			navPropertyItem.PropertyChanging += OnNavigationPropertyChanging;
			navPropertyItem.PropertyChanged += OnNavigationPropertyChanged;
		}
		#endregion

		#region Property IdAufnahme
		/// <summary>
		///     Gets or sets the value of the <see cref="IdAufnahme"/> property.
		/// </summary>
		public int IdAufnahme
		{
			// The unboxing cast requires the item to hold a boxed int. A null in the item would
			// throw here, unlike the nullable properties below, which pass null through.
			get { return (int)m_properties["IdAufnahme"].Value; }
			// The write goes to the item rather than to a field, so it stays on the object that
			// carries the change handlers wired in the constructor.
			set { m_properties["IdAufnahme"].Value = value; }
		}
		#endregion

		#region Property SBSchluff
		/// <summary>
		///     Gets or sets the value of the <see cref="SBSchluff"/> property.
		/// </summary>
		public byte? SBSchluff
		{
			// Casting to byte? gives null when the item holds null and the value when it holds a
			// boxed byte. Any other boxed type, for example an int, throws InvalidCastException,
			// so the item must hold exactly what typeof(byte?) declared.
			get { return (byte?)m_properties["SBSchluff"].Value; }
			set { m_properties["SBSchluff"].Value = value; }
		}
		#endregion

		#region Property SBSand
		/// <summary>
		///     Gets or sets the value of the <see cref="SBSand"/> property.
		/// </summary>
		public byte? SBSand
		{
			get { return (byte?)m_properties["SBSand"].Value; }
			set { m_properties["SBSand"].Value = value; }
		}
		#endregion

		#region Property SBKies
		/// <summary>
		///     Gets or sets the value of the <see cref="SBKies"/> property.
		/// </summary>
		public byte? SBKies
		{
			get { return (byte?)m_properties["SBKies"].Value; }
			set { m_properties["SBKies"].Value = value; }
		}
		#endregion

		#region Property SBSteine
		/// <summary>
		///     Gets or sets the value of the <see cref="SBSteine"/> property.
		/// </summary>
		public byte? SBSteine
		{
			get { return (byte?)m_properties["SBSteine"].Value; }
			set { m_properties["SBSteine"].Value = value; }
		}
		#endregion

		#region Property SBBloecke
		/// <summary>
		///     Gets or sets the value of the <see cref="SBBloecke"/> property.
		/// </summary>
		public byte? SBBloecke
		{
			get { return (byte?)m_properties["SBBloecke"].Value; }
			set { m_properties["SBBloecke"].Value = value; }
		}
		#endregion

		#region Property SBAnstehFels
		/// <summary>
		///     Gets or sets the value of the <see cref="SBAnstehFels"/> property.
		/// </summary>
		public byte? SBAnstehFels
		{
			get { return (byte?)m_properties["SBAnstehFels"].Value; }
			set { m_properties["SBAnstehFels"].Value = value; }
		}
		#endregion

		#region Property IdSBDiversitaet
		/// <summary>
		///     Gets or sets the value of the <see cref="IdSBDiversitaet"/> property.
		/// </summary>
		public byte? IdSBDiversitaet
		{
			// FixupSBDiversitaet also writes this code whenever the SBDiversitaet link is
			// assigned. A value set here directly is replaced the next time that link is assigned.
			get { return (byte?)m_properties["IdSBDiversitaet"].Value; }
			set { m_properties["IdSBDiversitaet"].Value = value; }
		}
		#endregion

		#region Property IdGSErscheinungsBild
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSErscheinungsBild"/> property.
		/// </summary>
		public byte? IdGSErscheinungsBild
		{
			get { return (byte?)m_properties["IdGSErscheinungsBild"].Value; }
			set { m_properties["IdGSErscheinungsBild"].Value = value; }
		}
		#endregion

		#region Property IdGSLinienfuehrung
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSLinienfuehrung"/> property.
		/// </summary>
		public string IdGSLinienfuehrung
		{
			// A string cast passes null through unchanged. Any non-string object in the item would
			// throw, which is why the constructor registers this item as typeof(string).
			get { return (string)m_properties["IdGSLinienfuehrung"].Value; }
			set { m_properties["IdGSLinienfuehrung"].Value = value; }
		}
		#endregion

		#region Property IdGSLaengsbaenke
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSLaengsbaenke"/> property.
		/// </summary>
		public byte? IdGSLaengsbaenke
		{
			get { return (byte?)m_properties["IdGSLaengsbaenke"].Value; }
			set { m_properties["IdGSLaengsbaenke"].Value = value; }
		}
		#endregion

		#region Property IdGSKruemmungserosion
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSKruemmungserosion"/> property.
		/// </summary>
		public byte? IdGSKruemmungserosion
		{
			get { return (byte?)m_properties["IdGSKruemmungserosion"].Value; }
			set { m_properties["IdGSKruemmungserosion"].Value = value; }
		}
		#endregion

		#region Property IdGSFischUnterstaende
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSFischUnterstaende"/> property.
		/// </summary>
		public byte? IdGSFischUnterstaende
		{
			get { return (byte?)m_properties["IdGSFischUnterstaende"].Value; }
			set { m_properties["IdGSFischUnterstaende"].Value = value; }
		}
		#endregion

		#region Property IdGSBreitenvarianz
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSBreitenvarianz"/> property.
		/// </summary>
		public byte? IdGSBreitenvarianz
		{
			get { return (byte?)m_properties["IdGSBreitenvarianz"].Value; }
			set { m_properties["IdGSBreitenvarianz"].Value = value; }
		}
		#endregion

		#region Property IdGSTiefenvarianz
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSTiefenvarianz"/> property.
		/// </summary>
		public byte? IdGSTiefenvarianz
		{
			get { return (byte?)m_properties["IdGSTiefenvarianz"].Value; }
			set { m_properties["IdGSTiefenvarianz"].Value = value; }
		}
		#endregion

		#region Property IdGSStroemungsGeschw
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSStroemungsGeschw"/> property.
		/// </summary>
		public byte? IdGSStroemungsGeschw
		{
			get { return (byte?)m_properties["IdGSStroemungsGeschw"].Value; }
			set { m_properties["IdGSStroemungsGeschw"].Value = value; }
		}
		#endregion

		#region Property IdGSStroemDiversitaet
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSStroemDiversitaet"/> property.
		/// </summary>
		public byte? IdGSStroemDiversitaet
		{
			get { return (byte?)m_properties["IdGSStroemDiversitaet"].Value; }
			set { m_properties["IdGSStroemDiversitaet"].Value = value; }
		}
		#endregion

		#region Property IdGSSohlenstrukturen
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSSohlenstrukturen"/> property.
		/// </summary>
		public byte? IdGSSohlenstrukturen
		{
			get { return (byte?)m_properties["IdGSSohlenstrukturen"].Value; }
			set { m_properties["IdGSSohlenstrukturen"].Value = value; }
		}
		#endregion

		#region Property GSAlgenBewuchs
		/// <summary>
		///     Gets or sets the value of the <see cref="GSAlgenBewuchs"/> property.
		/// </summary>
		public byte? GSAlgenBewuchs
		{
			// GSAlgenBewuchs has no fixup writing to it, so only this setter changes it.
			get { return (byte?)m_properties["GSAlgenBewuchs"].Value; }
			set { m_properties["GSAlgenBewuchs"].Value = value; }
		}
		#endregion

		#region Property IdGSSohlenverbau
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSSohlenverbau"/> property.
		/// </summary>
		public byte? IdGSSohlenverbau
		{
			get { return (byte?)m_properties["IdGSSohlenverbau"].Value; }
			set { m_properties["IdGSSohlenverbau"].Value = value; }
		}
		#endregion

		#region Property IdGSUferVerbLateral
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSUferVerbLateral"/> property.
		/// </summary>
		public string IdGSUferVerbLateral
		{
			// FixupGSUferVerbLateral writes this string as well, copying the lookup's Code or
			// setting null.
			get { return (string)m_properties["IdGSUferVerbLateral"].Value; }
			set { m_properties["IdGSUferVerbLateral"].Value = value; }
		}
		#endregion

		#region Property IdGSBeschattung
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSBeschattung"/> property.
		/// </summary>
		public byte? IdGSBeschattung
		{
			// FixupGSBeschattung keeps this in step with its link. Assigning a lookup whose Code
			// is 3 sets this to 3, and assigning null sets it to null.
			get { return (byte?)m_properties["IdGSBeschattung"].Value; }
			set { m_properties["IdGSBeschattung"].Value = value; }
		}
		#endregion

		#region Property IdGSUferBestockungLi
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSUferBestockungLi"/> property.
		/// </summary>
		public byte? IdGSUferBestockungLi
		{
			get { return (byte?)m_properties["IdGSUferBestockungLi"].Value; }
			set { m_properties["IdGSUferBestockungLi"].Value = value; }
		}
		#endregion

		#region Property IdGSUferBestockungRe
		/// <summary>
		///     Gets or sets the value of the <see cref="IdGSUferBestockungRe"/> property.
		/// </summary>
		public byte? IdGSUferBestockungRe
		{
			get { return (byte?)m_properties["IdGSUferBestockungRe"].Value; }
			set { m_properties["IdGSUferBestockungRe"].Value = value; }
		}
		#endregion

		#region Property UNWald
		/// <summary>
		///     Gets or sets the value of the <see cref="UNWald"/> property.
		/// </summary>
		public byte? UNWald
		{
			// The land-use shares from UNWald to UNbebautOhneFreifl are read and written directly.
			// This class keeps no derived total and applies no range check to them.
			get { return (byte?)m_properties["UNWald"].Value; }
			set { m_properties["UNWald"].Value = value; }
		}
		#endregion

		#region Property UNAcker
		/// <summary>
		///     Gets or sets the value of the <see cref="UNAcker"/> property.
		/// </summary>
		public byte? UNAcker
		{
			get { return (byte?)m_properties["UNAcker"].Value; }
			set { m_properties["UNAcker"].Value = value; }
		}
		#endregion

		#region Property UNGruenland
		/// <summary>
		///     Gets or sets the value of the <see cref="UNGruenland"/> property.
		/// </summary>
		public byte? UNGruenland
		{
			get { return (byte?)m_properties["UNGruenland"].Value; }
			set { m_properties["UNGruenland"].Value = value; }
		}
		#endregion

		#region Property UNBrache
		/// <summary>
		///     Gets or sets the value of the <see cref="UNBrache"/> property.
		/// </summary>
		public byte? UNBrache
		{
			get { return (byte?)m_properties["UNBrache"].Value; }
			set { m_properties["UNBrache"].Value = value; }
		}
		#endregion

		#region Property UNPark
		/// <summary>
		///     Gets or sets the value of the <see cref="UNPark"/> property.
		/// </summary>
		public byte? UNPark
		{
			get { return (byte?)m_properties["UNPark"].Value; }
			set { m_properties["UNPark"].Value = value; }
		}
		#endregion

		#region Property UNbebautMitFreifl
		/// <summary>
		///     Gets or sets the value of the <see cref="UNbebautMitFreifl"/> property.
		/// </summary>
		public byte? UNbebautMitFreifl
		{
			get { return (byte?)m_properties["UNbebautMitFreifl"].Value; }
			set { m_properties["UNbebautMitFreifl"].Value = value; }
		}
		#endregion

		#region Property UNbebautOhneFreifl
		/// <summary>
		///     Gets or sets the value of the <see cref="UNbebautOhneFreifl"/> property.
		/// </summary>
		public byte? UNbebautOhneFreifl
		{
			get { return (byte?)m_properties["UNbebautOhneFreifl"].Value; }
			set { m_properties["UNbebautOhneFreifl"].Value = value; }
		}
		#endregion

		#region Property Bemerkung
		/// <summary>
		///     Gets or sets the value of the <see cref="Bemerkung"/> property.
		/// </summary>
		public string Bemerkung
		{
			// Bemerkung has no fixup and no link, so it changes only when set here.
			get { return (string)m_properties["Bemerkung"].Value; }
			set { m_properties["Bemerkung"].Value = value; }
		}
		#endregion

		#region Property Timestamp
		/// <summary>
		///     Gets or sets the value of the <see cref="Timestamp"/> property.
		/// </summary>
		public byte[] Timestamp
		{
			get { return (byte[])m_properties["Timestamp"].Value; }
			set { m_properties["Timestamp"].Value = value; }
		}
		#endregion

		#region Navigation Property Aufnahme
		/// <summary>
		///     Gets or sets the value of the <see cref="Aufnahme"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public AufnahmeInfo Aufnahme
		{
			// The as cast relies on the constructor having stored exactly a
			// NavigationPropertyItemEntity<AufnahmeInfo> under this name. Under any other type, as
			// gives null and the ValueTyped access throws NullReferenceException.
			get { return (m_navProperties["Aufnahme"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped; }
			// The navigation item was given FixupAufnahme in the constructor. By that method's
			// contract it runs after the new value is set, so inside the fixup this.Aufnahme
			// already returns the new survey.
			set { (m_navProperties["Aufnahme"] as NavigationPropertyItemEntity<AufnahmeInfo>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="Aufnahme"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="Aufnahme"/> navigation property.</param>
		void FixupAufnahme(AufnahmeInfo previousValue)
		{
			// The previous survey's back-reference is cleared only while it still points at this
			// entity. If it already names another Oekomporphologie, that other pairing is left
			// intact.
			if (previousValue != null && previousValue.Oekomporphologie == this)
			{
				// For example, moving this entity from survey A to survey B first sets
				// A.Oekomporphologie to null; the block below then sets B.Oekomporphologie to
				// this.
				previousValue.Oekomporphologie = null;
			}
			// When the new value is null, nothing below runs. The old back-reference may have been
			// cleared, but IdAufnahme keeps the previous survey's key.
			if (this.Aufnahme != null)
			{
				// The back-reference makes the pairing visible from the survey side as well.
				this.Aufnahme.Oekomporphologie = this;
				// The key is copied only when the survey has a DataProvider. Linking a survey
				// without one moves the link but leaves IdAufnahme at its current value.
				if (this.Aufnahme.DataProvider != null)
				{
					// After this write, IdAufnahme equals the survey's own IdAufnahme, so the key
					// and the link name the same survey.
					this.IdAufnahme = this.Aufnahme.IdAufnahme;
				}
            }
		}
		#endregion

		#region Navigation Property GSBeschattung
		/// <summary>
		///     Gets or sets the value of the <see cref="GSBeschattung"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BeschattungLookup GSBeschattung
		{
			// The as cast depends on the constructor's registration under the same name and type.
			// A typo in the name here would find no item.
			get { return (m_navProperties["GSBeschattung"] as NavigationPropertyItemEntity<BeschattungLookup>).ValueTyped; }
			set { (m_navProperties["GSBeschattung"] as NavigationPropertyItemEntity<BeschattungLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSBeschattung"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSBeschattung"/> navigation property.</param>
		void FixupGSBeschattung(BeschattungLookup previousValue)
		{
			// The lookup fixups never touch previousValue; they only bring the local coded field
			// in line with the current link.
			if (this.GSBeschattung != null)
			{
				// For example, assigning a lookup whose Code is 2 stores 2 in IdGSBeschattung, and
				// then assigning one with Code 5 overwrites it with 5.
				this.IdGSBeschattung = this.GSBeschattung.Code;
			}
			else
			{
				// Clearing the link also clears the code, so right after any assignment
				// IdGSBeschattung is null exactly when GSBeschattung is null.
				this.IdGSBeschattung = default(byte?);
			}
		}
		#endregion

		#region Navigation Property SBDiversitaet
		/// <summary>
		///     Gets or sets the value of the <see cref="SBDiversitaet"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DivVarianzLookup SBDiversitaet
		{
			// This is one of four DivVarianzLookup links. It reads its own navigation item, so the
			// getter never returns the object held by the other three.
			get { return (m_navProperties["SBDiversitaet"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped; }
			set { (m_navProperties["SBDiversitaet"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="SBDiversitaet"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="SBDiversitaet"/> navigation property.</param>
		void FixupSBDiversitaet(DivVarianzLookup previousValue)
		{
			// This fixup writes only IdSBDiversitaet. The same lookup object can also be assigned
			// to GSBreitenvarianz without either code overwriting the other.
			if (this.SBDiversitaet != null)
			{
				this.IdSBDiversitaet = this.SBDiversitaet.Code;
			}
			else
			{
				this.IdSBDiversitaet = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSStroemDiversitaet
		/// <summary>
		///     Gets or sets the value of the <see cref="GSStroemDiversitaet"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DivVarianzLookup GSStroemDiversitaet
		{
			get { return (m_navProperties["GSStroemDiversitaet"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped; }
			set { (m_navProperties["GSStroemDiversitaet"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSStroemDiversitaet"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSStroemDiversitaet"/> navigation property.</param>
		void FixupGSStroemDiversitaet(DivVarianzLookup previousValue)
		{
			// The same copy-or-clear rule as FixupSBDiversitaet, applied to IdGSStroemDiversitaet.
			if (this.GSStroemDiversitaet != null)
			{
				this.IdGSStroemDiversitaet = this.GSStroemDiversitaet.Code;
			}
			else
			{
				this.IdGSStroemDiversitaet = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSBreitenvarianz
		/// <summary>
		///     Gets or sets the value of the <see cref="GSBreitenvarianz"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DivVarianzLookup GSBreitenvarianz
		{
			get { return (m_navProperties["GSBreitenvarianz"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped; }
			set { (m_navProperties["GSBreitenvarianz"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSBreitenvarianz"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSBreitenvarianz"/> navigation property.</param>
		void FixupGSBreitenvarianz(DivVarianzLookup previousValue)
		{
			// The same copy-or-clear rule, writing only IdGSBreitenvarianz.
			if (this.GSBreitenvarianz != null)
			{
				this.IdGSBreitenvarianz = this.GSBreitenvarianz.Code;
			}
			else
			{
				this.IdGSBreitenvarianz = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSTiefenvarianz
		/// <summary>
		///     Gets or sets the value of the <see cref="GSTiefenvarianz"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DivVarianzLookup GSTiefenvarianz
		{
			get { return (m_navProperties["GSTiefenvarianz"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped; }
			set { (m_navProperties["GSTiefenvarianz"] as NavigationPropertyItemEntity<DivVarianzLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSTiefenvarianz"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSTiefenvarianz"/> navigation property.</param>
		void FixupGSTiefenvarianz(DivVarianzLookup previousValue)
		{
			// The same copy-or-clear rule, writing only IdGSTiefenvarianz.
			if (this.GSTiefenvarianz != null)
			{
				this.IdGSTiefenvarianz = this.GSTiefenvarianz.Code;
			}
			else
			{
				this.IdGSTiefenvarianz = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSErscheinungsBild
		/// <summary>
		///     Gets or sets the value of the <see cref="GSErscheinungsBild"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ErscheinungsBildLookup GSErscheinungsBild
		{
			get { return (m_navProperties["GSErscheinungsBild"] as NavigationPropertyItemEntity<ErscheinungsBildLookup>).ValueTyped; }
			set { (m_navProperties["GSErscheinungsBild"] as NavigationPropertyItemEntity<ErscheinungsBildLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSErscheinungsBild"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSErscheinungsBild"/> navigation property.</param>
		void FixupGSErscheinungsBild(ErscheinungsBildLookup previousValue)
		{
			// The same copy-or-clear rule for ErscheinungsBildLookup. The lookup's Code must be
			// assignable to byte?, the type of IdGSErscheinungsBild.
			if (this.GSErscheinungsBild != null)
			{
				this.IdGSErscheinungsBild = this.GSErscheinungsBild.Code;
			}
			else
			{
				this.IdGSErscheinungsBild = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSKruemmungserosion
		/// <summary>
		///     Gets or sets the value of the <see cref="GSKruemmungserosion"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public KruemmungserosionLookup GSKruemmungserosion
		{
			get { return (m_navProperties["GSKruemmungserosion"] as NavigationPropertyItemEntity<KruemmungserosionLookup>).ValueTyped; }
			set { (m_navProperties["GSKruemmungserosion"] as NavigationPropertyItemEntity<KruemmungserosionLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSKruemmungserosion"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSKruemmungserosion"/> navigation property.</param>
		void FixupGSKruemmungserosion(KruemmungserosionLookup previousValue)
		{
			// The same copy-or-clear rule, writing IdGSKruemmungserosion from the
			// KruemmungserosionLookup's Code.
			if (this.GSKruemmungserosion != null)
			{
				this.IdGSKruemmungserosion = this.GSKruemmungserosion.Code;
			}
			else
			{
				this.IdGSKruemmungserosion = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSLinienfuehrung
		/// <summary>
		///     Gets or sets the value of the <see cref="GSLinienfuehrung"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public LinienfuehrungLookup GSLinienfuehrung
		{
			get { return (m_navProperties["GSLinienfuehrung"] as NavigationPropertyItemEntity<LinienfuehrungLookup>).ValueTyped; }
			set { (m_navProperties["GSLinienfuehrung"] as NavigationPropertyItemEntity<LinienfuehrungLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSLinienfuehrung"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSLinienfuehrung"/> navigation property.</param>
		void FixupGSLinienfuehrung(LinienfuehrungLookup previousValue)
		{
			// Here Code is assigned to a string field, so LinienfuehrungLookup.Code must convert
			// to string. A lookup whose Code is null leaves IdGSLinienfuehrung null, the same as
			// clearing the link.
			if (this.GSLinienfuehrung != null)
			{
				this.IdGSLinienfuehrung = this.GSLinienfuehrung.Code;
			}
			else
			{
				// default(string) is null, not an empty string, so an unlinked entity holds no
				// code here at all.
				this.IdGSLinienfuehrung = default(string);
			}
		}
		#endregion

		#region Navigation Property GSLaengsbaenke
		/// <summary>
		///     Gets or sets the value of the <see cref="GSLaengsbaenke"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public MengeVorhandenLookup GSLaengsbaenke
		{
			get { return (m_navProperties["GSLaengsbaenke"] as NavigationPropertyItemEntity<MengeVorhandenLookup>).ValueTyped; }
			set { (m_navProperties["GSLaengsbaenke"] as NavigationPropertyItemEntity<MengeVorhandenLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSLaengsbaenke"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSLaengsbaenke"/> navigation property.</param>
		void FixupGSLaengsbaenke(MengeVorhandenLookup previousValue)
		{
			// This is the first of three MengeVorhandenLookup fixups. Each writes only its own
			// field, here IdGSLaengsbaenke.
			if (this.GSLaengsbaenke != null)
			{
				this.IdGSLaengsbaenke = this.GSLaengsbaenke.Code;
			}
			else
			{
				this.IdGSLaengsbaenke = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSFischUnterstaende
		/// <summary>
		///     Gets or sets the value of the <see cref="GSFischUnterstaende"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public MengeVorhandenLookup GSFischUnterstaende
		{
			get { return (m_navProperties["GSFischUnterstaende"] as NavigationPropertyItemEntity<MengeVorhandenLookup>).ValueTyped; }
			set { (m_navProperties["GSFischUnterstaende"] as NavigationPropertyItemEntity<MengeVorhandenLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSFischUnterstaende"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSFischUnterstaende"/> navigation property.</param>
		void FixupGSFischUnterstaende(MengeVorhandenLookup previousValue)
		{
			// The same rule for the second MengeVorhandenLookup link, writing only
			// IdGSFischUnterstaende.
			if (this.GSFischUnterstaende != null)
			{
				this.IdGSFischUnterstaende = this.GSFischUnterstaende.Code;
			}
			else
			{
				this.IdGSFischUnterstaende = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSSohlenstrukturen
		/// <summary>
		///     Gets or sets the value of the <see cref="GSSohlenstrukturen"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public MengeVorhandenLookup GSSohlenstrukturen
		{
			get { return (m_navProperties["GSSohlenstrukturen"] as NavigationPropertyItemEntity<MengeVorhandenLookup>).ValueTyped; }
			set { (m_navProperties["GSSohlenstrukturen"] as NavigationPropertyItemEntity<MengeVorhandenLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSSohlenstrukturen"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSSohlenstrukturen"/> navigation property.</param>
		void FixupGSSohlenstrukturen(MengeVorhandenLookup previousValue)
		{
			// The same rule for the third MengeVorhandenLookup link, writing only
			// IdGSSohlenstrukturen.
			if (this.GSSohlenstrukturen != null)
			{
				this.IdGSSohlenstrukturen = this.GSSohlenstrukturen.Code;
			}
			else
			{
				this.IdGSSohlenstrukturen = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSSohlenverbau
		/// <summary>
		///     Gets or sets the value of the <see cref="GSSohlenverbau"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SohlenverbauLookup GSSohlenverbau
		{
			get { return (m_navProperties["GSSohlenverbau"] as NavigationPropertyItemEntity<SohlenverbauLookup>).ValueTyped; }
			set { (m_navProperties["GSSohlenverbau"] as NavigationPropertyItemEntity<SohlenverbauLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSSohlenverbau"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSSohlenverbau"/> navigation property.</param>
		void FixupGSSohlenverbau(SohlenverbauLookup previousValue)
		{
			// The same copy-or-clear rule, writing IdGSSohlenverbau from SohlenverbauLookup.Code.
			if (this.GSSohlenverbau != null)
			{
				this.IdGSSohlenverbau = this.GSSohlenverbau.Code;
			}
			else
			{
				this.IdGSSohlenverbau = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSStroemungsGeschw
		/// <summary>
		///     Gets or sets the value of the <see cref="GSStroemungsGeschw"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StroemungsGeschwLookup GSStroemungsGeschw
		{
			get { return (m_navProperties["GSStroemungsGeschw"] as NavigationPropertyItemEntity<StroemungsGeschwLookup>).ValueTyped; }
			set { (m_navProperties["GSStroemungsGeschw"] as NavigationPropertyItemEntity<StroemungsGeschwLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSStroemungsGeschw"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSStroemungsGeschw"/> navigation property.</param>
		void FixupGSStroemungsGeschw(StroemungsGeschwLookup previousValue)
		{
			// The same copy-or-clear rule, writing IdGSStroemungsGeschw from
			// StroemungsGeschwLookup.Code.
			if (this.GSStroemungsGeschw != null)
			{
				this.IdGSStroemungsGeschw = this.GSStroemungsGeschw.Code;
			}
			else
			{
				this.IdGSStroemungsGeschw = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSUferBestockungLi
		/// <summary>
		///     Gets or sets the value of the <see cref="GSUferBestockungLi"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public UferBestockungLookup GSUferBestockungLi
		{
			get { return (m_navProperties["GSUferBestockungLi"] as NavigationPropertyItemEntity<UferBestockungLookup>).ValueTyped; }
			set { (m_navProperties["GSUferBestockungLi"] as NavigationPropertyItemEntity<UferBestockungLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSUferBestockungLi"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSUferBestockungLi"/> navigation property.</param>
		void FixupGSUferBestockungLi(UferBestockungLookup previousValue)
		{
			// The left-bank fixup writes only IdGSUferBestockungLi. Assigning a lookup here has no
			// effect on IdGSUferBestockungRe.
			if (this.GSUferBestockungLi != null)
			{
				this.IdGSUferBestockungLi = this.GSUferBestockungLi.Code;
			}
			else
			{
				this.IdGSUferBestockungLi = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSUferBestockungRe
		/// <summary>
		///     Gets or sets the value of the <see cref="GSUferBestockungRe"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public UferBestockungLookup GSUferBestockungRe
		{
			get { return (m_navProperties["GSUferBestockungRe"] as NavigationPropertyItemEntity<UferBestockungLookup>).ValueTyped; }
			set { (m_navProperties["GSUferBestockungRe"] as NavigationPropertyItemEntity<UferBestockungLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSUferBestockungRe"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSUferBestockungRe"/> navigation property.</param>
		void FixupGSUferBestockungRe(UferBestockungLookup previousValue)
		{
			// The right-bank counterpart writes only IdGSUferBestockungRe.
			if (this.GSUferBestockungRe != null)
			{
				this.IdGSUferBestockungRe = this.GSUferBestockungRe.Code;
			}
			else
			{
				this.IdGSUferBestockungRe = default(byte?);
			}
		}
		#endregion

		#region Navigation Property GSUferVerbLateral
		/// <summary>
		///     Gets or sets the value of the <see cref="GSUferVerbLateral"/> navigation property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public UferVerbLateralLookup GSUferVerbLateral
		{
			get { return (m_navProperties["GSUferVerbLateral"] as NavigationPropertyItemEntity<UferVerbLateralLookup>).ValueTyped; }
			set { (m_navProperties["GSUferVerbLateral"] as NavigationPropertyItemEntity<UferVerbLateralLookup>).ValueTyped = value; }
		}
		/// <summary>
		///     Fixes up the <see cref="GSUferVerbLateral"/> navigation property after it was set to a new value.
		/// </summary>
		/// <param name="previousValue">Previous value of the <see cref="GSUferVerbLateral"/> navigation property.</param>
		void FixupGSUferVerbLateral(UferVerbLateralLookup previousValue)
		{
			if (this.GSUferVerbLateral != null)
			{
				// The second string code. Code is copied as is, so a lookup with a null Code
				// leaves the field null.
				this.IdGSUferVerbLateral = this.GSUferVerbLateral.Code;
			}
			else
			{
				// This clears to null, matching IdGSLinienfuehrung.
				this.IdGSUferVerbLateral = default(string);
			}
		}
		#endregion

		#region Operations

		#region Delete
		/// <summary>
		/// A per-instance flag marking a Delete call in progress. Because it is not shared,
		/// deleting two different entities at the same time is not blocked by it.
		/// </summary>
		private bool m_deleting = false;

		/// <summary>
		/// Deletes the data of an object from the data source.
		/// </summary>
		public override void Delete()
		{
			// A call that arrives while this entity is already being deleted returns at once
			// instead of removing it a second time. Such a call could come from inside
			// RemoveEntity.
			if (m_deleting)
			{
				return;
			}
			// try/finally resets the flag even when RemoveEntity throws, so a failed delete does
			// not leave the entity refusing every later Delete.
			try
			{
				// The flag is set before RemoveEntity is called, so any re-entry during that call
				// already sees it.
				m_deleting = true;
				// With no data provider there is nothing to remove from, and the call ends without
				// effect apart from setting and resetting the flag.
				if (m_dataProvider != null)
				{
					// The data provider performs the actual removal. This method adds no state of
					// its own beyond the guard flag.
					m_dataProvider.RemoveEntity(this);
				}
			}
			finally
			{
				// Resetting here means a later, separate Delete on the same entity runs normally
				// instead of being treated as a nested call.
				m_deleting = false;
			}
		}
		#endregion


		#endregion
	}
}
