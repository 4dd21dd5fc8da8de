/*
 * Rebuilds entities from a list of XML elements and hands each one to the provider held in
 * m_provider. For every element, ReadXmlNodes compares the element's name, ignoring case, against
 * the class names of 90 entity types in one fixed if/else chain. The first match calls that type's
 * Deserialize method and attaches the result with AttachEntity. Elements whose names match none of
 * the types are passed over without error. Each element is fully deserialized before it is
 * attached, so entities reach the provider in the order their elements appear in the list.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v3
{
    /// <summary>
    /// Class responsible for serializing and deserializing XML data within a data pool.
    /// </summary>
    internal partial class XmlDataPoolSerializer
    {
        #region Methods

        /// <summary>
        /// Walks nodeList once and, for each element, picks the entity type whose simple class name
        /// equals the element name ignoring case, deserializes it and attaches it. An empty list
        /// attaches nothing, and a null list throws NullReferenceException at the foreach. There is
        /// no try/catch, so an exception from a Deserialize call or from AttachEntity ends the loop
        /// and propagates to the caller. This method does nothing to undo attach calls it has
        /// already made for earlier elements.
        /// </summary>
        private void ReadXmlNodes(XmlNodeList nodeList)
        {
            // The foreach casts every node to XmlElement, so the list must hold element nodes
            // only. A text, whitespace or comment node in the list throws InvalidCastException
            // here; it is not skipped.
            foreach (XmlElement element in nodeList)
            {
                // Each name is checked against typeof(...).Name, the class name without its
                // namespace, using string.Compare with ignoreCase set to true under the current
                // culture; a result of 0 means equal. XmlElement.Name is the qualified name, so a
                // prefixed element such as x:AbflussregimeLookup matches nothing. The chain runs
                // top to bottom and stops at the first hit, so an element of the k-th type costs k
                // comparisons. A name outside the chain costs all 90 comparisons, and no else
                // branch catches it.
                if (string.Compare(element.Name, typeof(AbflussregimeLookup).Name, true) == 0)
                {
                    // Branch 1: an element named abflussregimeLookup or ABFLUSSREGIMELOOKUP lands
                    // here after a single comparison, because case is ignored.
                    AbflussregimeLookup abflussregimeLookup = DeserializeAbflussregimeLookup(element);
                    // Attaching right after deserializing keeps provider order equal to list
                    // order. With elements A, B and C, A is attached before B is even
                    // deserialized.
                    this.m_provider.AttachEntity(abflussregimeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(AbwasserArtLookup).Name, true) == 0)
                {
                    // The accepted names come from typeof, so renaming an entity class changes the
                    // element name this chain accepts. XML that still carries the old name would
                    // then match no branch and be skipped silently.
                    AbwasserArtLookup abflussregimeLookup = DeserializeAbwasserArtLookup(element);
                    this.m_provider.AttachEntity(abflussregimeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(AktBelastungscharakterLookup).Name, true) == 0)
                {
                    AktBelastungscharakterLookup abflussregimeLookup = DeserializeAktBelastungscharakterLookup(element);
                    // All 90 AttachEntity calls in this method pass false as the second argument,
                    // so no branch attaches differently from the others.
                    this.m_provider.AttachEntity(abflussregimeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(AktGefaehrdungLookup).Name, true) == 0)
                {
                    AktGefaehrdungLookup aktGefaehrdungLookup = DeserializeAktGefaehrdungLookup(element);
                    this.m_provider.AttachEntity(aktGefaehrdungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(AktStreckencharakterLookup).Name, true) == 0)
                {
                    AktStreckencharakterLookup aktStreckencharakterLookup = DeserializeAktStreckencharakterLookup(element);
                    this.m_provider.AttachEntity(aktStreckencharakterLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(AndereArt).Name, true) == 0)
                {
                    // AndereArt (branch 6) has no Lookup suffix, and neither do FischArt,
                    // FliessGewaesser, Hydrografie, Kontakt, LeitbildArt, LeitbildKatalog or the
                    // Strecke types. For these the element name must be exactly the class name;
                    // AndereArtLookup, for example, matches no branch.
                    AndereArt andereArt = DeserializeAndereArt(element);
                    this.m_provider.AttachEntity(andereArt, false);                    
                }
                else if (string.Compare(element.Name, typeof(BefischbarkeitLookup).Name, true) == 0)
                {
                    BefischbarkeitLookup befischbarkeitLookup = DeserializeBefischbarkeitLookup(element);
                    this.m_provider.AttachEntity(befischbarkeitLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(BeprobungsartLookup).Name, true) == 0)
                {
                    BeprobungsartLookup beprobungsartLookup = DeserializeBeprobungsartLookup(element);
                    this.m_provider.AttachEntity(beprobungsartLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(BerechnungsTypLookup).Name, true) == 0)
                {
                    BerechnungsTypLookup berechnungsTypLookup = DeserializeBerechnungsTypLookup(element);
                    this.m_provider.AttachEntity(berechnungsTypLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(BeschattungLookup).Name, true) == 0)
                {
                    BeschattungLookup beschattungLookup = DeserializeBeschattungLookup(element);
                    this.m_provider.AttachEntity(beschattungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(BildKategorieLookup).Name, true) == 0)
                {
                    BildKategorieLookup bildKategorieLookup = DeserializeBildKategorieLookup(element);
                    this.m_provider.AttachEntity(bildKategorieLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(BioregionLookup).Name, true) == 0)
                {
                    BioregionLookup bioregionLookup = DeserializeBioregionLookup(element);
                    this.m_provider.AttachEntity(bioregionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(BundeslandLookup).Name, true) == 0)
                {
                    // BundeslandLookup is branch 13, so twelve comparisons return non-zero before
                    // this one returns 0.
                    BundeslandLookup bundeslandLookup = DeserializeBundeslandLookup(element);
                    this.m_provider.AttachEntity(bundeslandLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(DatenquelleLookup).Name, true) == 0)
                {
                    DatenquelleLookup datenquelleLookup = DeserializeDatenquelleLookup(element);
                    this.m_provider.AttachEntity(datenquelleLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(DivVarianzLookup).Name, true) == 0)
                {
                    DivVarianzLookup divVarianzLookup = DeserializeDivVarianzLookup(element);
                    this.m_provider.AttachEntity(divVarianzLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ErhebungsGrundLookup).Name, true) == 0)
                {
                    ErhebungsGrundLookup erhebungsGrundLookup = DeserializeErhebungsGrundLookup(element);
                    this.m_provider.AttachEntity(erhebungsGrundLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ErhebungsTypLookup).Name, true) == 0)
                {
                    // ErhebungsTypLookup is branch 17. An element named erhebungstyplookup first
                    // fails sixteen comparisons, including the one for ErhebungsGrundLookup
                    // directly above, and then matches here.
                    ErhebungsTypLookup erhebungsTypLookup = DeserializeErhebungsTypLookup(element);
                    this.m_provider.AttachEntity(erhebungsTypLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ErlaubnisKategorieLookup).Name, true) == 0)
                {
                    ErlaubnisKategorieLookup erlaubnisKategorieLookup = DeserializeErlaubnisKategorieLookup(element);
                    this.m_provider.AttachEntity(erlaubnisKategorieLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ErscheinungsBildLookup).Name, true) == 0)
                {
                    ErscheinungsBildLookup erscheinungsBildLookup = DeserializeErscheinungsBildLookup(element);
                    this.m_provider.AttachEntity(erscheinungsBildLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(EZGKlasseLookup).Name, true) == 0)
                {
                    // EZGKlasseLookup is branch 20. Since case is ignored, EzgKlasseLookup or
                    // ezgklasselookup also selects it.
                    EZGKlasseLookup ezgKlasseLookup = DeserializeEZGKlasseLookup(element);
                    this.m_provider.AttachEntity(ezgKlasseLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(FDAFDBAuftraggeberLookup).Name, true) == 0)
                {
                    FDAFDBAuftraggeberLookup fdaFdbAuftraggeberLookup = DeserializeFDAFDBAuftraggeberLookup(element);
                    this.m_provider.AttachEntity(fdaFdbAuftraggeberLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(FischArt).Name, true) == 0)
                {
                    // FischArt is branch 22. Its element must be named FischArt in any casing,
                    // with no suffix.
                    FischArt fischArt = DeserializeFischArt(element);
                    this.m_provider.AttachEntity(fischArt, false);                    
                }
                else if (string.Compare(element.Name, typeof(FischBioregionLookup).Name, true) == 0)
                {
                    FischBioregionLookup fischBioregionLookup = DeserializeFischBioregionLookup(element);
                    this.m_provider.AttachEntity(fischBioregionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(FischRegionHuetLookup).Name, true) == 0)
                {
                    // Whole strings are compared, not prefixes. An element named FischRegionLookup
                    // fails this FischRegionHuetLookup test because the strings differ after
                    // FischRegion, and the next branch takes it on the 25th comparison.
                    FischRegionHuetLookup fischRegionHuetLookup = DeserializeFischRegionHuetLookup(element);
                    this.m_provider.AttachEntity(fischRegionHuetLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(FischRegionLookup).Name, true) == 0)
                {
                    FischRegionLookup fischRegionLookup = DeserializeFischRegionLookup(element);
                    this.m_provider.AttachEntity(fischRegionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(FliessGewaesser).Name, true) == 0)
                {
                    // FliessGewaesser is branch 26 and FliessGewaesserRouten is branch 27. An
                    // element named FliessGewaesserRouten is longer than FliessGewaesser, so it
                    // compares unequal here and moves on to the next test.
                    FliessGewaesser fliessGewaesser = DeserializeFliessGewaesser(element);
                    this.m_provider.AttachEntity(fliessGewaesser, false);                    
                }
                else if (string.Compare(element.Name, typeof(FliessGewaesserRouten).Name, true) == 0)
                {
                    FliessGewaesserRouten fliessGewaesserRouten = DeserializeFliessGewaesserRouten(element);
                    this.m_provider.AttachEntity(fliessGewaesserRouten, false);                    
                }
                else if (string.Compare(element.Name, typeof(FlussOrdnungsZahlLookup).Name, true) == 0)
                {
                    FlussOrdnungsZahlLookup flussOrdnungsZahlLookup = DeserializeFlussOrdnungsZahlLookup(element);
                    this.m_provider.AttachEntity(flussOrdnungsZahlLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(FWArtLookup).Name, true) == 0)
                {
                    // No two type names in this chain are equal when case is ignored. Branch order
                    // therefore changes only how many comparisons an element needs, not which
                    // branch it reaches. A new type whose name equalled an existing one ignoring
                    // case would never be reached if placed after it.
                    FWArtLookup fwArtLookup = DeserializeFWArtLookup(element);
                    this.m_provider.AttachEntity(fwArtLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(FWFunktionLookup).Name, true) == 0)
                {
                    FWFunktionLookup fwFunktionLookup = DeserializeFWFunktionLookup(element);
                    this.m_provider.AttachEntity(fwFunktionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(GenetEinstufungLookup).Name, true) == 0)
                {
                    GenetEinstufungLookup genetEinstufungLookup = DeserializeGenetEinstufungLookup(element);
                    this.m_provider.AttachEntity(genetEinstufungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(GeolTypologieLookup).Name, true) == 0)
                {
                    GeolTypologieLookup geolTypologieLookup = DeserializeGeolTypologieLookup(element);
                    this.m_provider.AttachEntity(geolTypologieLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(GeschiebefuehrungLookup).Name, true) == 0)
                {
                    GeschiebefuehrungLookup geschiebefuehrungLookup = DeserializeGeschiebefuehrungLookup(element);
                    this.m_provider.AttachEntity(geschiebefuehrungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(GeschlechtLookup).Name, true) == 0)
                {
                    GeschlechtLookup geschlechtLookup = DeserializeGeschlechtLookup(element);
                    this.m_provider.AttachEntity(geschlechtLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(GewCharakterLookup).Name, true) == 0)
                {
                    GewCharakterLookup gewCharakterLookup = DeserializeGewCharakterLookup(element);
                    this.m_provider.AttachEntity(gewCharakterLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(HabitattypLookup).Name, true) == 0)
                {
                    HabitattypLookup habitattypLookup = DeserializeHabitattypLookup(element);
                    this.m_provider.AttachEntity(habitattypLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(HaeufigkeitLookup).Name, true) == 0)
                {
                    // HaeufigkeitLookup is branch 37, so 36 comparisons fail before an element of
                    // this type is deserialized.
                    HaeufigkeitLookup haeufigkeitLookup = DeserializeHaeufigkeitLookup(element);
                    this.m_provider.AttachEntity(haeufigkeitLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(HistGefaehrdungLookup).Name, true) == 0)
                {
                    HistGefaehrdungLookup histGefaehrdungLookup = DeserializeHistGefaehrdungLookup(element);
                    this.m_provider.AttachEntity(histGefaehrdungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(Hydrografie).Name, true) == 0)
                {
                    // Hydrografie is branch 39. Like the other suffix-free types, it is matched by
                    // its bare class name.
                    Hydrografie hydrografie = DeserializeHydrografie(element);
                    this.m_provider.AttachEntity(hydrografie, false);                    
                }
                else if (string.Compare(element.Name, typeof(KandidatLookup).Name, true) == 0)
                {
                    KandidatLookup kandidatLookup = DeserializeKandidatLookup(element);
                    this.m_provider.AttachEntity(kandidatLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(KathodePositionLookup).Name, true) == 0)
                {
                    KathodePositionLookup kathodePositionLookup = DeserializeKathodePositionLookup(element);
                    this.m_provider.AttachEntity(kathodePositionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(KlaeranlageLookup).Name, true) == 0)
                {
                    KlaeranlageLookup klaeranlageLookup = DeserializeKlaeranlageLookup(element);
                    this.m_provider.AttachEntity(klaeranlageLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(KoederLookup).Name, true) == 0)
                {
                    KoederLookup koederLookup = DeserializeKoederLookup(element);
                    this.m_provider.AttachEntity(koederLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(Kontakt).Name, true) == 0)
                {
                    // Kontakt is branch 44. An element named KONTAKT or kontakt is deserialized
                    // and attached here in the same way as the lookup types.
                    Kontakt kontakt = DeserializeKontakt(element);
                    this.m_provider.AttachEntity(kontakt, false);                    
                }
                else if (string.Compare(element.Name, typeof(KoppeHistorischLookup).Name, true) == 0)
                {
                    KoppeHistorischLookup koppeHistorischLookup = DeserializeKoppeHistorischLookup(element);
                    this.m_provider.AttachEntity(koppeHistorischLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(KruemmungserosionLookup).Name, true) == 0)
                {
                    KruemmungserosionLookup kruemmungserosionLookup = DeserializeKruemmungserosionLookup(element);
                    this.m_provider.AttachEntity(kruemmungserosionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(LaichgildeFIALookup).Name, true) == 0)
                {
                    // LaichgildeFIALookup (branch 47) and LaichgildeLookup (branch 48) share the
                    // prefix Laichgilde. Because whole names are compared, each element reaches
                    // only its own branch, whichever comes first.
                    LaichgildeFIALookup laichgildeFiaLookup = DeserializeLaichgildeFIALookup(element);
                    this.m_provider.AttachEntity(laichgildeFiaLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(LaichgildeLookup).Name, true) == 0)
                {
                    LaichgildeLookup laichgildeLookup = DeserializeLaichgildeLookup(element);
                    this.m_provider.AttachEntity(laichgildeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(LeitbildArt).Name, true) == 0)
                {
                    // LeitbildArt is branch 49 and LeitbildKatalog is branch 50. Their names
                    // differ after Leitbild, so neither can capture the other's elements.
                    LeitbildArt leitbildArt = DeserializeLeitbildArt(element);
                    this.m_provider.AttachEntity(leitbildArt, false);                    
                }
                else if (string.Compare(element.Name, typeof(LeitbildKatalog).Name, true) == 0)
                {
                    LeitbildKatalog leitbildKatalog = DeserializeLeitbildKatalog(element);
                    this.m_provider.AttachEntity(leitbildKatalog, false);                    
                }
                else if (string.Compare(element.Name, typeof(LeitbildStatusLookup).Name, true) == 0)
                {
                    LeitbildStatusLookup leitbildStatusLookup = DeserializeLeitbildStatusLookup(element);
                    this.m_provider.AttachEntity(leitbildStatusLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(LinienfuehrungLookup).Name, true) == 0)
                {
                    LinienfuehrungLookup linienfuehrungLookup = DeserializeLinienfuehrungLookup(element);
                    this.m_provider.AttachEntity(linienfuehrungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(MengeVorhandenLookup).Name, true) == 0)
                {
                    MengeVorhandenLookup mengeVorhandenLookup = DeserializeMengeVorhandenLookup(element);
                    this.m_provider.AttachEntity(mengeVorhandenLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(MessStelleLookup).Name, true) == 0)
                {
                    // MessStelleLookup is branch 54. Comparisons stop at the first 0, so the 36
                    // tests below this one are not run for its elements.
                    MessStelleLookup messStelleLookup = DeserializeMessStelleLookup(element);
                    this.m_provider.AttachEntity(messStelleLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(MethodeLookup).Name, true) == 0)
                {
                    MethodeLookup methodeLookup = DeserializeMethodeLookup(element);
                    this.m_provider.AttachEntity(methodeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(MorphologieRestwLookup).Name, true) == 0)
                {
                    MorphologieRestwLookup morphologieRestwLookup = DeserializeMorphologieRestwLookup(element);
                    this.m_provider.AttachEntity(morphologieRestwLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(NahrungsgildeLookup).Name, true) == 0)
                {
                    NahrungsgildeLookup nahrungsgildeLookup = DeserializeNahrungsgildeLookup(element);
                    this.m_provider.AttachEntity(nahrungsgildeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(NetzTypLookup).Name, true) == 0)
                {
                    NetzTypLookup netzTypLookup = DeserializeNetzTypLookup(element);
                    this.m_provider.AttachEntity(netzTypLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(OekoRegionLookup).Name, true) == 0)
                {
                    OekoRegionLookup oekoRegionLookup = DeserializeOekoRegionLookup(element);
                    this.m_provider.AttachEntity(oekoRegionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(PegelFlusspositionLookup).Name, true) == 0)
                {
                    PegelFlusspositionLookup pegelFlusspositionLookup = DeserializePegelFlusspositionLookup(element);
                    this.m_provider.AttachEntity(pegelFlusspositionLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(PegelTypLookup).Name, true) == 0)
                {
                    PegelTypLookup pegelTypLookup = DeserializePegelTypLookup(element);
                    this.m_provider.AttachEntity(pegelTypLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ReifegradLookup).Name, true) == 0)
                {
                    // ReifegradLookup is branch 62, reached after 61 comparisons that return
                    // non-zero.
                    ReifegradLookup reifegradLookup = DeserializeReifegradLookup(element);
                    this.m_provider.AttachEntity(reifegradLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ReuseAusrichtungLookup).Name, true) == 0)
                {
                    ReuseAusrichtungLookup reuseAusrichtungLookup = DeserializeReuseAusrichtungLookup(element);
                    this.m_provider.AttachEntity(reuseAusrichtungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ReusenTypLookup).Name, true) == 0)
                {
                    ReusenTypLookup reusenTypLookup = DeserializeReusenTypLookup(element);
                    this.m_provider.AttachEntity(reusenTypLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(RichtungLookup).Name, true) == 0)
                {
                    RichtungLookup richtungLookup = DeserializeRichtungLookup(element);
                    this.m_provider.AttachEntity(richtungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(RisikoLookup).Name, true) == 0)
                {
                    RisikoLookup risikoLookup = DeserializeRisikoLookup(element);
                    this.m_provider.AttachEntity(risikoLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(SeiteLookup).Name, true) == 0)
                {
                    SeiteLookup seiteLookup = DeserializeSeiteLookup(element);
                    this.m_provider.AttachEntity(seiteLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(SohlenverbauLookup).Name, true) == 0)
                {
                    SohlenverbauLookup sohlenverbauLookup = DeserializeSohlenverbauLookup(element);
                    this.m_provider.AttachEntity(sohlenverbauLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(StaatLookup).Name, true) == 0)
                {
                    // StaatLookup is branch 69 and StatusLookup branch 70. The two names already
                    // differ at their fourth letter, so each element picks the right one.
                    StaatLookup staatLookup = DeserializeStaatLookup(element);
                    this.m_provider.AttachEntity(staatLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(StatusLookup).Name, true) == 0)
                {
                    StatusLookup statusLookup = DeserializeStatusLookup(element);
                    this.m_provider.AttachEntity(statusLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(StelleArtLookup).Name, true) == 0)
                {
                    StelleArtLookup stelleArtLookup = DeserializeStelleArtLookup(element);
                    this.m_provider.AttachEntity(stelleArtLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(StreckeDetail).Name, true) == 0)
                {
                    // StreckeDetail, StreckeInfo, StreckePosition and StreckeSee fill branches 72
                    // to 75. Each needs its exact class name, so a bare Strecke element matches
                    // none of them and is skipped.
                    StreckeDetail streckeDetail = DeserializeStreckeDetail(element);
                    this.m_provider.AttachEntity(streckeDetail, false);                    
                }
                else if (string.Compare(element.Name, typeof(StreckeInfo).Name, true) == 0)
                {
                    StreckeInfo streckeInfo = DeserializeStreckeInfo(element);
                    this.m_provider.AttachEntity(streckeInfo, false);                    
                }
                else if (string.Compare(element.Name, typeof(StreckePosition).Name, true) == 0)
                {
                    StreckePosition streckePosition = DeserializeStreckePosition(element);
                    this.m_provider.AttachEntity(streckePosition, false);                    
                }
                else if (string.Compare(element.Name, typeof(StreckeSee).Name, true) == 0)
                {
                    StreckeSee streckeSee = DeserializeStreckeSee(element);
                    this.m_provider.AttachEntity(streckeSee, false);                    
                }
                else if (string.Compare(element.Name, typeof(StroemungsGeschwLookup).Name, true) == 0)
                {
                    // StroemungsGeschwLookup (branch 76) and StroemungsgildeLookup (branch 77)
                    // differ by more than case, Geschw versus gilde. The case-insensitive
                    // comparison therefore keeps them apart.
                    StroemungsGeschwLookup stroemungsGeschwLookup = DeserializeStroemungsGeschwLookup(element);
                    this.m_provider.AttachEntity(stroemungsGeschwLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(StroemungsgildeLookup).Name, true) == 0)
                {
                    StroemungsgildeLookup stroemungsgildeLookup = DeserializeStroemungsgildeLookup(element);
                    this.m_provider.AttachEntity(stroemungsgildeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(StromartLookup).Name, true) == 0)
                {
                    StromartLookup stromartLookup = DeserializeStromartLookup(element);
                    this.m_provider.AttachEntity(stromartLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(StrukturgueteLookup).Name, true) == 0)
                {
                    StrukturgueteLookup strukturgueteLookup = DeserializeStrukturgueteLookup(element);
                    this.m_provider.AttachEntity(strukturgueteLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(ToleranzLookup).Name, true) == 0)
                {
                    // ToleranzLookup is branch 80. Any casing, such as TOLERANZLOOKUP, matches,
                    // but surrounding spaces or a namespace prefix do not.
                    ToleranzLookup toleranzLookup = DeserializeToleranzLookup(element);
                    this.m_provider.AttachEntity(toleranzLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(TruebungLookup).Name, true) == 0)
                {
                    TruebungLookup truebungLookup = DeserializeTruebungLookup(element);
                    this.m_provider.AttachEntity(truebungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(UferBestockungLookup).Name, true) == 0)
                {
                    UferBestockungLookup uferBestockungLookup = DeserializeUferBestockungLookup(element);
                    this.m_provider.AttachEntity(uferBestockungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(UferseiteLookupLookup).Name, true) == 0)
                {
                    // UferseiteLookupLookup is branch 83, and its element must carry the full
                    // doubled suffix. An element named UferseiteLookup matches no branch in this
                    // chain and is skipped.
                    UferseiteLookupLookup uferseiteLookupLookup = DeserializeUferseiteLookupLookup(element);
                    this.m_provider.AttachEntity(uferseiteLookupLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(UferVerbLateralLookup).Name, true) == 0)
                {
                    UferVerbLateralLookup uferVerbLateralLookup = DeserializeUferVerbLateralLookup(element);
                    this.m_provider.AttachEntity(uferVerbLateralLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(UnplausibelUrsacheLookup).Name, true) == 0)
                {
                    UnplausibelUrsacheLookup unplausibelUrsacheLookup = DeserializeUnplausibelUrsacheLookup(element);
                    this.m_provider.AttachEntity(unplausibelUrsacheLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(WanderhindernisTypLookup).Name, true) == 0)
                {
                    // WanderhindernisTypLookup is branch 86. Only four branches remain below it
                    // before the chain ends.
                    WanderhindernisTypLookup wanderhindernisTypLookup = DeserializeWanderhindernisTypLookup(element);
                    this.m_provider.AttachEntity(wanderhindernisTypLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(WasserFuehrungLookup).Name, true) == 0)
                {
                    WasserFuehrungLookup wasserFuehrungLookup = DeserializeWasserFuehrungLookup(element);
                    this.m_provider.AttachEntity(wasserFuehrungLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(WasserGueteLookup).Name, true) == 0)
                {
                    WasserGueteLookup wasserGueteLookup = DeserializeWasserGueteLookup(element);
                    this.m_provider.AttachEntity(wasserGueteLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(WassertiefeLookup).Name, true) == 0)
                {
                    WassertiefeLookup wassertiefeLookup = DeserializeWassertiefeLookup(element);
                    this.m_provider.AttachEntity(wassertiefeLookup, false);                    
                }
                else if (string.Compare(element.Name, typeof(WissFamilieLookup).Name, true) == 0)
                {
                    // WissFamilieLookup is the last branch, number 90. Each of its elements needs
                    // 90 comparisons, so ten such elements cost 900 name comparisons in total.
                    WissFamilieLookup wissFamilieLookup = DeserializeWissFamilieLookup(element);
                    // No else follows this branch. An unrecognised element leaves the provider
                    // unchanged, and the loop goes on with the next node in the list.
                    this.m_provider.AttachEntity(wissFamilieLookup, false);                    
                }
            }
        }

        #endregion
    }
}
