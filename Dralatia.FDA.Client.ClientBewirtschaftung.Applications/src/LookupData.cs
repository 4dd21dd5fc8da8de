/*
 * Exposes the lookup sets of an IContext as enumerable properties for binding choice lists, plus a
 * read-only Kontakte collection. Each lookup property reads the context's set anew on every
 * access, so it reflects whatever the context holds at that moment and caches nothing.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.FDA.Common.ObjectModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications
{
   public class LookupData : DataModel
   {
      /// <summary>
      /// Backing list for the internal constructor's Kontakte; private, so outside code can only
      /// read it through the read-only wrapper.
      /// </summary>
      private ObservableCollection<Kontakt> m_kontakte = new ObservableCollection<Kontakt>();

      private readonly IContext m_context;

      /// <summary>
      /// Used by BewirtschaftungDocument with its own context; Kontakte starts as a read-only view
      /// of the empty m_kontakte list.
      /// </summary>
      internal LookupData(IContext context)
      {
         m_context = context;
         Kontakte = new ReadOnlyObservableCollection<Kontakt>(m_kontakte);
      }

      /// <summary>
      /// Chains to the internal constructor for the context, then replaces Kontakte with the
      /// caller's collection, so the wrapper over m_kontakte is discarded and changes in the
      /// caller's source show through.
      /// </summary>
      public LookupData(IContext context, ReadOnlyObservableCollection<Kontakt> kontakte) : this(context)
      {
         Kontakte = kontakte;
      }
      
      /// <summary>
      /// Expression-bodied, so m_context is read on each get and a binding that re-reads the
      /// property sees the context's current set.
      /// </summary>
      public IEnumerable<LeitbildStatusLookup> LeitbildStatus => m_context.LeitbildStatusLookupSet;
      public IEnumerable<GeolTypologieLookup> GeolTypology => m_context.GeolTypologieLookupSet;
      public IEnumerable<FlussOrdnungsZahlLookup> FlussOrdnungsZahl => m_context.FlussOrdnungsZahlLookupSet;
      public IEnumerable<EZGKlasseLookup> EZGKlasse => m_context.EZGKlasseLookupSet;
      public IEnumerable<GewCharakterLookup> GewCharakter => m_context.GewCharakterLookupSet;
      public IEnumerable<FischRegionHuetLookup> FischregionHuet => m_context.FischRegionHuetLookupSet;
      public IEnumerable<GeschiebefuehrungLookup> Geschiebefuehrung => m_context.GeschiebefuehrungLookupSet;
      public IEnumerable<AktBelastungscharakterLookup> AktBelastungscharakter => m_context.AktBelastungscharakterLookupSet;
      public IEnumerable<AbflussregimeLookup> Abflussregime => m_context.AbflussregimeLookupSet;
      public IEnumerable<AktStreckencharakterLookup> AktStreckencharakter => m_context.AktStreckencharakterLookupSet;

      /// <summary>
      /// Staat and Bundesland come straight from the context with no filtering, so the Bundesland
      /// list is not narrowed by any chosen Staat.
      /// </summary>
      public IEnumerable<StaatLookup> Staat => m_context.StaatLookupSet;
      public IEnumerable<BundeslandLookup> Bundesland => m_context.BundeslandLookupSet;

      public IEnumerable<WasserFuehrungLookup> Wasserfuehrung => m_context.WasserFuehrungLookupSet;
      public IEnumerable<ErhebungsGrundLookup> Erhebungsgrund => m_context.ErhebungsGrundLookupSet;
      public IEnumerable<ErhebungsTypLookup> Erhebungstyp => m_context.ErhebungsTypLookupSet;

      /// <summary>
      /// Private setter, so only the constructors choose the collection; consumers cannot add or
      /// remove contacts through it.
      /// </summary>
      public ReadOnlyObservableCollection<Kontakt> Kontakte { get; private set; }

      public IEnumerable<BefischbarkeitLookup> Befischbarkeit => m_context.BefischbarkeitLookupSet;
      public IEnumerable<WasserGueteLookup> Wasserguete => m_context.WasserGueteLookupSet;
      public IEnumerable<WassertiefeLookup> Wassertiefe => m_context.WassertiefeLookupSet;
      public IEnumerable<FischRegionLookup> Fischregion => m_context.FischRegionLookupSet;
      /// <summary>
      /// Sorted by WissName with deferred LINQ, so the sort runs again on each enumeration; equal
      /// names keep their context order because OrderBy is stable.
      /// </summary>
      public IEnumerable<FischArt> Fischarten => m_context.FischArtSet.OrderBy(x => x.WissName);
      public IEnumerable<FischBioregionLookup> FischBioregion => m_context.FischBioregionLookupSet;
      public IEnumerable<LeitbildKatalog> Leitbildkatalog => m_context.LeitbildKatalogSet;

      // Befischungsdaten
      public IEnumerable<DivVarianzLookup> DivVarianz => m_context.DivVarianzLookupSet;
      /// <summary>
      /// Befischungsdaten lookups, each returned as the context set itself with no sorting.
      /// </summary>
      public IEnumerable<ErscheinungsBildLookup> Erscheinungsbild => m_context.ErscheinungsBildLookupSet;
      public IEnumerable<LinienfuehrungLookup> Linienfuehrung => m_context.LinienfuehrungLookupSet;
      public IEnumerable<MengeVorhandenLookup> MengeVorhanden => m_context.MengeVorhandenLookupSet;
      public IEnumerable<KruemmungserosionLookup> Kruemmungserosion => m_context.KruemmungserosionLookupSet;
      public IEnumerable<StroemungsGeschwLookup> Stroemungsgeschwindigkeit => m_context.StroemungsGeschwLookupSet;
      public IEnumerable<SohlenverbauLookup> Sohlenverbau => m_context.SohlenverbauLookupSet;
      public IEnumerable<UferVerbLateralLookup> UferverbauLateral => m_context.UferVerbLateralLookupSet;
      public IEnumerable<BeschattungLookup> Beschattung => m_context.BeschattungLookupSet;
      public IEnumerable<UferBestockungLookup> Uferbestockung => m_context.UferBestockungLookupSet;
      public IEnumerable<HabitattypLookup> Habitattyp => m_context.HabitattypLookupSet;

      public IEnumerable<GeschlechtLookup> Geschlecht => m_context.GeschlechtLookupSet;
      /// <summary>
      /// AndereArten is an entity set rather than a lookup set and, unlike Fischarten, is returned
      /// unsorted.
      /// </summary>
      public IEnumerable<AndereArt> AndereArten => m_context.AndereArtSet;

      // Strukturpunkt
      public IEnumerable<StrukturgueteLookup> Strukturguete => m_context.StrukturgueteLookupSet;

      // Entnahme
      public IEnumerable<ErlaubnisKategorieLookup> ErlaubnisKategorie => m_context.ErlaubnisKategorieLookupSet;

      // Probebefischung
      public IEnumerable<BeprobungsartLookup> Beprobungsart => m_context.BeprobungsartLookupSet;
      /// <summary>
      /// Lookups for the Probebefischung form, passed straight through from the context like the
      /// others.
      /// </summary>
      public IEnumerable<StromartLookup> Stromart => m_context.StromartLookupSet;
      public IEnumerable<NetzTypLookup> Netztyp => m_context.NetzTypLookupSet;
      public IEnumerable<RichtungLookup> Richtung => m_context.RichtungLookupSet;
      public IEnumerable<ReusenTypLookup> Reusentyp => m_context.ReusenTypLookupSet;
      public IEnumerable<ReuseAusrichtungLookup> ReusenAusrichtung => m_context.ReuseAusrichtungLookupSet;
      public IEnumerable<KoederLookup> Koeder => m_context.KoederLookupSet;
      public IEnumerable<KathodePositionLookup> KathodePosition => m_context.KathodePositionLookupSet;

      // Strukturpunkt
      public IEnumerable<SeiteLookup> Seite => m_context.SeiteLookupSet;

      // Abschnittsbewertung
      public IEnumerable<KoppeHistorischLookup> KoppeHistorisch => m_context.KoppeHistorischLookupSet;

      // Koppe IGLP IGQ
      public IEnumerable<MethodeLookup> Methode => m_context.MethodeLookupSet;
   }
}
