/*
 * Reads a list of XML elements and turns each one it recognizes into an entity attached to the
 * provider held in m_provider. ReadXmlNodes walks the list once and compares each element's name,
 * ignoring case, with the simple name of each of 90 entity types. On a match it calls the
 * Deserialize method for that type on the element. It then passes the result straight to
 * m_provider.AttachEntity with false as the second argument. Elements whose names match none of
 * the types are passed over without error.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v5
{
	partial class XmlDataPoolSerializer
	{
        /// <summary>
        /// Returns nothing; its only effect is the entities it attaches to the provider. nodeList
        /// must not be null, because foreach on a null list throws NullReferenceException. An empty
        /// list returns at once and attaches nothing. Each entity is attached as soon as it is
        /// built. If a Deserialize call or AttachEntity throws partway, the entities from earlier
        /// elements stay attached and the elements after the failing one are never read.
        /// </summary>
        private void ReadXmlNodes(XmlNodeList nodeList)
        {
            // Typing the loop variable as XmlElement makes foreach cast every item, so a text,
            // comment, CDATA or whitespace node in the list throws InvalidCastException. Callers
            // must pass a list that holds elements only, such as the result of
            // GetElementsByTagName. The ChildNodes of a document loaded with whitespace kept would
            // not qualify.
            foreach (XmlElement node in nodeList)
            {
                // String.Compare with true as its third argument ignores case and returns 0 only
                // when the two strings are otherwise equal, so the whole name must match, not a
                // prefix. node.Name is the qualified name with any prefix, and typeof(...).Name is
                // the type name without its namespace. Example: <abflussregimelookup> and
                // <ABFLUSSREGIMELOOKUP> both reach this block, but <x:AbflussregimeLookup> does
                // not, because the prefix is part of the compared string. The element's namespace
                // URI is never checked.
                if (String.Compare(node.Name, typeof(AbflussregimeLookup).Name, true)==0)
                {
                    // The whole element, with its attributes and children, goes to the
                    // deserializer. This method reads nothing from it except the name, so all
                    // mapping of XML content onto the entity happens inside
                    // DeserializeAbflussregimeLookup.
                    AbflussregimeLookup entity = this.DeserializeAbflussregimeLookup(node);
                    // Every block makes this same call with false as the second argument, so all
                    // 90 entity types are handed to the provider the same way. No reference to the
                    // entity is kept here after the call; the provider is the only place the
                    // result ends up.
                    m_provider.AttachEntity(entity, false);
                }

                // The tests are separate if statements with no else and no continue, so every
                // element is compared against all 90 type names even after one has matched. The 90
                // names differ from one another even with case ignored, so at most one block
                // builds an entity for a given element. For that element, the other 89 tests
                // return non-zero.
                if (String.Compare(node.Name, typeof(AbwasserArtLookup).Name, true)==0)
                {
                    AbwasserArtLookup entity = this.DeserializeAbwasserArtLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(AktBelastungscharakterLookup).Name, true)==0)
                {
                    AktBelastungscharakterLookup entity = this.DeserializeAktBelastungscharakterLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // The expected element names come from the entity classes at run time. Renaming
                // one of these types changes the element name its block accepts, and files that
                // use the old name would then be skipped. A type with no block here is never read,
                // so supporting a new entity means adding a block with the same compare,
                // deserialize and attach steps.
                if (String.Compare(node.Name, typeof(AktGefaehrdungLookup).Name, true)==0)
                {
                    AktGefaehrdungLookup entity = this.DeserializeAktGefaehrdungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(AktStreckencharakterLookup).Name, true)==0)
                {
                    AktStreckencharakterLookup entity = this.DeserializeAktStreckencharakterLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // Matching uses the full type name with no suffix added or removed. Types that do
                // not end in Lookup, like this one, follow the same path, so the element must be
                // named AndereArt, ignoring case.
                if (String.Compare(node.Name, typeof(AndereArt).Name, true)==0)
                {
                    AndereArt entity = this.DeserializeAndereArt(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(BefischbarkeitLookup).Name, true)==0)
                {
                    BefischbarkeitLookup entity = this.DeserializeBefischbarkeitLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(BeprobungsartLookup).Name, true)==0)
                {
                    BeprobungsartLookup entity = this.DeserializeBeprobungsartLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(BerechnungsTypLookup).Name, true)==0)
                {
                    BerechnungsTypLookup entity = this.DeserializeBerechnungsTypLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(BeschattungLookup).Name, true)==0)
                {
                    BeschattungLookup entity = this.DeserializeBeschattungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(BildKategorieLookup).Name, true)==0)
                {
                    BildKategorieLookup entity = this.DeserializeBildKategorieLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(BioregionLookup).Name, true)==0)
                {
                    BioregionLookup entity = this.DeserializeBioregionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(BundeslandLookup).Name, true)==0)
                {
                    BundeslandLookup entity = this.DeserializeBundeslandLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(DatenquelleLookup).Name, true)==0)
                {
                    DatenquelleLookup entity = this.DeserializeDatenquelleLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // Each block declares its own entity local inside its braces, so the same variable
                // name is reused block after block with a different type. Each local is typed to
                // match what that block's Deserialize method returns.
                if (String.Compare(node.Name, typeof(DivVarianzLookup).Name, true)==0)
                {
                    DivVarianzLookup entity = this.DeserializeDivVarianzLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ErhebungsGrundLookup).Name, true)==0)
                {
                    ErhebungsGrundLookup entity = this.DeserializeErhebungsGrundLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ErhebungsTypLookup).Name, true)==0)
                {
                    ErhebungsTypLookup entity = this.DeserializeErhebungsTypLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ErlaubnisKategorieLookup).Name, true)==0)
                {
                    ErlaubnisKategorieLookup entity = this.DeserializeErlaubnisKategorieLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ErscheinungsBildLookup).Name, true)==0)
                {
                    ErscheinungsBildLookup entity = this.DeserializeErscheinungsBildLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // Because case is ignored, the capitals inside a name carry no weight. An element
                // written as ezgklasselookup or EzgKlasseLookup lands here just as EZGKlasseLookup
                // does.
                if (String.Compare(node.Name, typeof(EZGKlasseLookup).Name, true)==0)
                {
                    EZGKlasseLookup entity = this.DeserializeEZGKlasseLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FDAFDBAuftraggeberLookup).Name, true)==0)
                {
                    FDAFDBAuftraggeberLookup entity = this.DeserializeFDAFDBAuftraggeberLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FischArt).Name, true)==0)
                {
                    FischArt entity = this.DeserializeFischArt(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FischBioregionLookup).Name, true)==0)
                {
                    FischBioregionLookup entity = this.DeserializeFischBioregionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // FischRegionHuetLookup and FischRegionLookup start the same way, but the
                // whole-string comparison keeps them apart. An element named FischRegionLookup
                // fails this test and passes the next one, so it never produces a
                // FischRegionHuetLookup entity.
                if (String.Compare(node.Name, typeof(FischRegionHuetLookup).Name, true)==0)
                {
                    FischRegionHuetLookup entity = this.DeserializeFischRegionHuetLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FischRegionLookup).Name, true)==0)
                {
                    FischRegionLookup entity = this.DeserializeFischRegionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // The same whole-name rule separates FliessGewaesser from FliessGewaesserRouten
                // below it. An element named FliessGewaesserRouten is longer than FliessGewaesser,
                // so Compare returns non-zero here and only the following block builds its entity.
                if (String.Compare(node.Name, typeof(FliessGewaesser).Name, true)==0)
                {
                    FliessGewaesser entity = this.DeserializeFliessGewaesser(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FliessGewaesserRouten).Name, true)==0)
                {
                    FliessGewaesserRouten entity = this.DeserializeFliessGewaesserRouten(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FlussOrdnungsZahlLookup).Name, true)==0)
                {
                    FlussOrdnungsZahlLookup entity = this.DeserializeFlussOrdnungsZahlLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FWArtLookup).Name, true)==0)
                {
                    FWArtLookup entity = this.DeserializeFWArtLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(FWFunktionLookup).Name, true)==0)
                {
                    FWFunktionLookup entity = this.DeserializeFWFunktionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(GenetEinstufungLookup).Name, true)==0)
                {
                    GenetEinstufungLookup entity = this.DeserializeGenetEinstufungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(GeolTypologieLookup).Name, true)==0)
                {
                    GeolTypologieLookup entity = this.DeserializeGeolTypologieLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(GeschiebefuehrungLookup).Name, true)==0)
                {
                    GeschiebefuehrungLookup entity = this.DeserializeGeschiebefuehrungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(GeschlechtLookup).Name, true)==0)
                {
                    GeschlechtLookup entity = this.DeserializeGeschlechtLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(GewCharakterLookup).Name, true)==0)
                {
                    GewCharakterLookup entity = this.DeserializeGewCharakterLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(HabitattypLookup).Name, true)==0)
                {
                    HabitattypLookup entity = this.DeserializeHabitattypLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(HaeufigkeitLookup).Name, true)==0)
                {
                    HaeufigkeitLookup entity = this.DeserializeHaeufigkeitLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(HistGefaehrdungLookup).Name, true)==0)
                {
                    HistGefaehrdungLookup entity = this.DeserializeHistGefaehrdungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // The position of a block in this chain has no effect on the order in which
                // entities reach the provider. That order comes only from the order of the
                // elements in nodeList, because each element is attached as soon as its matching
                // block runs.
                if (String.Compare(node.Name, typeof(Hydrografie).Name, true)==0)
                {
                    Hydrografie entity = this.DeserializeHydrografie(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(KandidatLookup).Name, true)==0)
                {
                    KandidatLookup entity = this.DeserializeKandidatLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(KathodePositionLookup).Name, true)==0)
                {
                    KathodePositionLookup entity = this.DeserializeKathodePositionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(KlaeranlageLookup).Name, true)==0)
                {
                    KlaeranlageLookup entity = this.DeserializeKlaeranlageLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(KoederLookup).Name, true)==0)
                {
                    KoederLookup entity = this.DeserializeKoederLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(Kontakt).Name, true)==0)
                {
                    Kontakt entity = this.DeserializeKontakt(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(KoppeHistorischLookup).Name, true)==0)
                {
                    KoppeHistorischLookup entity = this.DeserializeKoppeHistorischLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(KruemmungserosionLookup).Name, true)==0)
                {
                    KruemmungserosionLookup entity = this.DeserializeKruemmungserosionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // LaichgildeFIALookup is tested before LaichgildeLookup, but the order does not
                // matter here. Neither test accepts the other's name, so each element reaches only
                // the block whose full name it carries.
                if (String.Compare(node.Name, typeof(LaichgildeFIALookup).Name, true)==0)
                {
                    LaichgildeFIALookup entity = this.DeserializeLaichgildeFIALookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(LaichgildeLookup).Name, true)==0)
                {
                    LaichgildeLookup entity = this.DeserializeLaichgildeLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(LeitbildArt).Name, true)==0)
                {
                    LeitbildArt entity = this.DeserializeLeitbildArt(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(LeitbildKatalog).Name, true)==0)
                {
                    LeitbildKatalog entity = this.DeserializeLeitbildKatalog(node);
                    m_provider.AttachEntity(entity, false);
                }

                // StatusLookup, tested further down, is a suffix of this name. Since Compare
                // checks the whole string, an element named StatusLookup is not taken here, and an
                // element named LeitbildStatusLookup is not taken there.
                if (String.Compare(node.Name, typeof(LeitbildStatusLookup).Name, true)==0)
                {
                    LeitbildStatusLookup entity = this.DeserializeLeitbildStatusLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(LinienfuehrungLookup).Name, true)==0)
                {
                    LinienfuehrungLookup entity = this.DeserializeLinienfuehrungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(MengeVorhandenLookup).Name, true)==0)
                {
                    MengeVorhandenLookup entity = this.DeserializeMengeVorhandenLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(MessStelleLookup).Name, true)==0)
                {
                    MessStelleLookup entity = this.DeserializeMessStelleLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(MethodeLookup).Name, true)==0)
                {
                    MethodeLookup entity = this.DeserializeMethodeLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(MorphologieRestwLookup).Name, true)==0)
                {
                    MorphologieRestwLookup entity = this.DeserializeMorphologieRestwLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(NahrungsgildeLookup).Name, true)==0)
                {
                    NahrungsgildeLookup entity = this.DeserializeNahrungsgildeLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(NetzTypLookup).Name, true)==0)
                {
                    NetzTypLookup entity = this.DeserializeNetzTypLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(OekoRegionLookup).Name, true)==0)
                {
                    OekoRegionLookup entity = this.DeserializeOekoRegionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(PegelFlusspositionLookup).Name, true)==0)
                {
                    PegelFlusspositionLookup entity = this.DeserializePegelFlusspositionLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(PegelTypLookup).Name, true)==0)
                {
                    PegelTypLookup entity = this.DeserializePegelTypLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ReifegradLookup).Name, true)==0)
                {
                    ReifegradLookup entity = this.DeserializeReifegradLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ReuseAusrichtungLookup).Name, true)==0)
                {
                    ReuseAusrichtungLookup entity = this.DeserializeReuseAusrichtungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ReusenTypLookup).Name, true)==0)
                {
                    ReusenTypLookup entity = this.DeserializeReusenTypLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(RichtungLookup).Name, true)==0)
                {
                    RichtungLookup entity = this.DeserializeRichtungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(RisikoLookup).Name, true)==0)
                {
                    RisikoLookup entity = this.DeserializeRisikoLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(SeiteLookup).Name, true)==0)
                {
                    SeiteLookup entity = this.DeserializeSeiteLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(SohlenverbauLookup).Name, true)==0)
                {
                    SohlenverbauLookup entity = this.DeserializeSohlenverbauLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StaatLookup).Name, true)==0)
                {
                    StaatLookup entity = this.DeserializeStaatLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StatusLookup).Name, true)==0)
                {
                    StatusLookup entity = this.DeserializeStatusLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StelleArtLookup).Name, true)==0)
                {
                    StelleArtLookup entity = this.DeserializeStelleArtLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // Each of the four Strecke types needs its exact full name. An element named just
                // Strecke, or with any other ending, matches none of the four and is skipped
                // without error.
                if (String.Compare(node.Name, typeof(StreckeDetail).Name, true)==0)
                {
                    StreckeDetail entity = this.DeserializeStreckeDetail(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StreckeInfo).Name, true)==0)
                {
                    StreckeInfo entity = this.DeserializeStreckeInfo(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StreckePosition).Name, true)==0)
                {
                    StreckePosition entity = this.DeserializeStreckePosition(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StreckeSee).Name, true)==0)
                {
                    StreckeSee entity = this.DeserializeStreckeSee(node);
                    m_provider.AttachEntity(entity, false);
                }

                // StroemungsGeschwLookup and StroemungsgildeLookup share their opening letters.
                // With case ignored, the capital G in one of them makes no difference; only the
                // remaining characters of each name decide which block matches.
                if (String.Compare(node.Name, typeof(StroemungsGeschwLookup).Name, true)==0)
                {
                    StroemungsGeschwLookup entity = this.DeserializeStroemungsGeschwLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StroemungsgildeLookup).Name, true)==0)
                {
                    StroemungsgildeLookup entity = this.DeserializeStroemungsgildeLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StromartLookup).Name, true)==0)
                {
                    StromartLookup entity = this.DeserializeStromartLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(StrukturgueteLookup).Name, true)==0)
                {
                    StrukturgueteLookup entity = this.DeserializeStrukturgueteLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(ToleranzLookup).Name, true)==0)
                {
                    ToleranzLookup entity = this.DeserializeToleranzLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(TruebungLookup).Name, true)==0)
                {
                    TruebungLookup entity = this.DeserializeTruebungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(UferBestockungLookup).Name, true)==0)
                {
                    UferBestockungLookup entity = this.DeserializeUferBestockungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // The type name contains Lookup twice, and the element must repeat it exactly that
                // way. An element named UferseiteLookup matches no block and is dropped.
                if (String.Compare(node.Name, typeof(UferseiteLookupLookup).Name, true)==0)
                {
                    UferseiteLookupLookup entity = this.DeserializeUferseiteLookupLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(UferVerbLateralLookup).Name, true)==0)
                {
                    UferVerbLateralLookup entity = this.DeserializeUferVerbLateralLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(UnplausibelUrsacheLookup).Name, true)==0)
                {
                    UnplausibelUrsacheLookup entity = this.DeserializeUnplausibelUrsacheLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(WanderhindernisTypLookup).Name, true)==0)
                {
                    WanderhindernisTypLookup entity = this.DeserializeWanderhindernisTypLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(WasserFuehrungLookup).Name, true)==0)
                {
                    WasserFuehrungLookup entity = this.DeserializeWasserFuehrungLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(WasserGueteLookup).Name, true)==0)
                {
                    WasserGueteLookup entity = this.DeserializeWasserGueteLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                if (String.Compare(node.Name, typeof(WassertiefeLookup).Name, true)==0)
                {
                    WassertiefeLookup entity = this.DeserializeWassertiefeLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

                // After this last test the loop moves to the next element, whether or not any
                // block matched. Nothing is counted or logged for skipped elements, so a wrongly
                // spelled element name results in a missing entity in the provider, not an
                // exception.
                if (String.Compare(node.Name, typeof(WissFamilieLookup).Name, true)==0)
                {
                    WissFamilieLookup entity = this.DeserializeWissFamilieLookup(node);
                    m_provider.AttachEntity(entity, false);
                }

            }
        }
	}
}
