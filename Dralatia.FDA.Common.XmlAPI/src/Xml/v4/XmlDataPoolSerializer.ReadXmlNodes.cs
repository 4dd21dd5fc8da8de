/*
 * Turns a list of XML elements into object-model entities and hands each one to the provider held
 * in m_provider. ReadXmlNodes walks the list in document order and compares each element's tag
 * name, ignoring case, with the simple names of the entity types. On the first match it calls the
 * matching Deserialize method of this partial class with the element and attaches the result
 * before it reads the next element. A name that matches no type falls through every test and is
 * skipped without error, so unknown content is ignored rather than rejected. The provider is the
 * only state the loop itself touches.
 */
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4;

internal partial class XmlDataPoolSerializer
{
    #region Private Methods

    /// <summary>
    /// Precondition: nodeList must not be null, because foreach asks it for an enumerator straight
    /// away and a null list throws NullReferenceException. An empty list leaves the provider
    /// unchanged. Nothing is returned. The only effect is one AttachEntity call for each element
    /// whose name is recognised, made in the order the elements appear in the list.
    /// </summary>
    private void ReadXmlNodes(XmlNodeList nodeList)
    {
        // Declaring the loop variable as XmlElement makes foreach cast every node it takes from
        // the list, so each entry must be an element. A text, comment or whitespace node in the
        // list throws InvalidCastException here and is not passed on to the name tests below.
        // Callers should therefore pass a list that holds only elements, such as the result of
        // GetElementsByTagName.
        foreach (XmlElement node in nodeList)
        {
            // string.Compare with ignoreCase set uses the current culture, and only a result of
            // zero counts, so the whole tag must equal the type name apart from letter case. For
            // example, abflussregimelookup and ABFLUSSREGIMELOOKUP are both accepted, while
            // AbflussregimeLookups is not, and neither is a prefixed name, because node.Name keeps
            // the prefix. nameof supplies the type's simple name, so renaming an entity class also
            // changes the tag this branch expects.
            if (string.Compare(node.Name, nameof(AbflussregimeLookup), true) == 0)
            {
                // Every branch has the same two steps: build the entity from the element, then
                // attach it. The tests run top to bottom and stop at the first hit, so a tag near
                // the end, such as WissFamilieLookup, is first compared with every earlier name.
                // Each test needs full equality, so the order of the branches never changes which
                // one is taken, and a new type can be added anywhere in the chain.
                var abflussregimeLookup = DeserializeAbflussregimeLookup(node);
                // The entity is attached straight after it is built, so the provider already holds
                // it by the time the next element is read. If a deserializer or the attach call
                // throws, the exception leaves this method. Entities from earlier elements are not
                // detached here, and later elements are never read. The second argument is false
                // on every branch.
                m_provider.AttachEntity(abflussregimeLookup, false);
            }
            else if (string.Compare(node.Name, nameof(AbwasserArtLookup), true) == 0)
            {
                var abwasserArtLookup = DeserializeAbwasserArtLookup(node);
                m_provider.AttachEntity(abwasserArtLookup, false);
            }
            else if (string.Compare(node.Name, nameof(AktBelastungscharakterLookup), true) == 0)
            {
                var aktBelastungscharakterLookup = DeserializeAktBelastungscharakterLookup(node);
                // If the same tag appears more than once, each occurrence is deserialized and
                // attached on its own. This loop does no duplicate check, so how repeated entities
                // are treated is decided inside AttachEntity.
                m_provider.AttachEntity(aktBelastungscharakterLookup, false);
            }
            else if (string.Compare(node.Name, nameof(AktGefaehrdungLookup), true) == 0)
            {
                var aktGefaehrdungLookup = DeserializeAktGefaehrdungLookup(node);
                m_provider.AttachEntity(aktGefaehrdungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(AktStreckencharakterLookup), true) == 0)
            {
                var aktStreckencharakterLookup = DeserializeAktStreckencharakterLookup(node);
                m_provider.AttachEntity(aktStreckencharakterLookup, false);
            }
            else if (string.Compare(node.Name, nameof(AndereArt), true) == 0)
            {
                // Not every accepted tag ends in Lookup. AndereArt, FischArt, FliessGewaesser,
                // Hydrografie, Kontakt and the Leitbild and Strecke types further down take the
                // same deserialize-then-attach path, so the loop treats all of these types alike.
                var andereArt = DeserializeAndereArt(node);
                m_provider.AttachEntity(andereArt, false);
            }
            else if (string.Compare(node.Name, nameof(BefischbarkeitLookup), true) == 0)
            {
                var befischbarkeitLookup = DeserializeBefischbarkeitLookup(node);
                m_provider.AttachEntity(befischbarkeitLookup, false);
            }
            else if (string.Compare(node.Name, nameof(BeprobungsartLookup), true) == 0)
            {
                var beprobungsartLookup = DeserializeBeprobungsartLookup(node);
                m_provider.AttachEntity(beprobungsartLookup, false);
            }
            else if (string.Compare(node.Name, nameof(BerechnungsTypLookup), true) == 0)
            {
                var berechnungsTypLookup = DeserializeBerechnungsTypLookup(node);
                m_provider.AttachEntity(berechnungsTypLookup, false);
            }
            else if (string.Compare(node.Name, nameof(BeschattungLookup), true) == 0)
            {
                var beschattungLookup = DeserializeBeschattungLookup(node);
                m_provider.AttachEntity(beschattungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(BildKategorieLookup), true) == 0)
            {
                var bildKategorieLookup = DeserializeBildKategorieLookup(node);
                m_provider.AttachEntity(bildKategorieLookup, false);
            }
            else if (string.Compare(node.Name, nameof(BioregionLookup), true) == 0)
            {
                var bioregionLookup = DeserializeBioregionLookup(node);
                m_provider.AttachEntity(bioregionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(BundeslandLookup), true) == 0)
            {
                var bundeslandLookup = DeserializeBundeslandLookup(node);
                m_provider.AttachEntity(bundeslandLookup, false);
            }
            else if (string.Compare(node.Name, nameof(DatenquelleLookup), true) == 0)
            {
                var datenquelleLookup = DeserializeDatenquelleLookup(node);
                m_provider.AttachEntity(datenquelleLookup, false);
            }
            else if (string.Compare(node.Name, nameof(DivVarianzLookup), true) == 0)
            {
                var divVarianzLookup = DeserializeDivVarianzLookup(node);
                m_provider.AttachEntity(divVarianzLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ErhebungsGrundLookup), true) == 0)
            {
                var erhebungsGrundLookup = DeserializeErhebungsGrundLookup(node);
                m_provider.AttachEntity(erhebungsGrundLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ErhebungsTypLookup), true) == 0)
            {
                var erhebungsTypLookup = DeserializeErhebungsTypLookup(node);
                m_provider.AttachEntity(erhebungsTypLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ErlaubnisKategorieLookup), true) == 0)
            {
                var erlaubnisKategorieLookup = DeserializeErlaubnisKategorieLookup(node);
                m_provider.AttachEntity(erlaubnisKategorieLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ErscheinungsBildLookup), true) == 0)
            {
                var erscheinungsBildLookup = DeserializeErscheinungsBildLookup(node);
                m_provider.AttachEntity(erscheinungsBildLookup, false);
            }
            else if (string.Compare(node.Name, nameof(EZGKlasseLookup), true) == 0)
            {
                var ezgKlasseLookup = DeserializeEZGKlasseLookup(node);
                m_provider.AttachEntity(ezgKlasseLookup, false);
            }
            else if (string.Compare(node.Name, nameof(FDAFDBAuftraggeberLookup), true) == 0)
            {
                var fdafdbAuftraggeberLookup = DeserializeFDAFDBAuftraggeberLookup(node);
                m_provider.AttachEntity(fdafdbAuftraggeberLookup, false);
            }
            else if (string.Compare(node.Name, nameof(FischArt), true) == 0)
            {
                var fischArt = DeserializeFischArt(node);
                m_provider.AttachEntity(fischArt, false);
            }
            else if (string.Compare(node.Name, nameof(FischBioregionLookup), true) == 0)
            {
                var fischBioregionLookup = DeserializeFischBioregionLookup(node);
                m_provider.AttachEntity(fischBioregionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(FischRegionHuetLookup), true) == 0)
            {
                // FischRegionHuetLookup is tested before FischRegionLookup. The comparison is for
                // equality and not for a shared start, so an element named FischRegionLookup fails
                // this test and reaches the next branch. Swapping the two blocks would not change
                // which deserializer runs.
                var fischRegionLookupHuet = DeserializeFischRegionHuetLookup(node);
                m_provider.AttachEntity(fischRegionLookupHuet, false);
            }
            else if (string.Compare(node.Name, nameof(FischRegionLookup), true) == 0)
            {
                var fischRegionLookup = DeserializeFischRegionLookup(node);
                m_provider.AttachEntity(fischRegionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(FliessGewaesser), true) == 0)
            {
                var fliessGewaesser = DeserializeFliessGewaesser(node);
                m_provider.AttachEntity(fliessGewaesser, false);
            }
            else if (string.Compare(node.Name, nameof(FliessGewaesserRouten), true) == 0)
            {
                // A FliessGewaesserRouten element is longer than FliessGewaesser, so
                // string.Compare returns a non-zero value for the earlier test and control moves
                // on to this one. A plain FliessGewaesser element never gets this far.
                var fliessGewaesserRouten = DeserializeFliessGewaesserRouten(node);
                m_provider.AttachEntity(fliessGewaesserRouten, false);
            }
            else if (string.Compare(node.Name, nameof(FlussOrdnungsZahlLookup), true) == 0)
            {
                var flussOrdnungsZahlLookup = DeserializeFlussOrdnungsZahlLookup(node);
                m_provider.AttachEntity(flussOrdnungsZahlLookup, false);
            }
            else if (string.Compare(node.Name, nameof(FWArtLookup), true) == 0)
            {
                var fwArtLookup = DeserializeFWArtLookup(node);
                m_provider.AttachEntity(fwArtLookup, false);
            }
            else if (string.Compare(node.Name, nameof(FWFunktionLookup), true) == 0)
            {
                var fwFunktionLookup = DeserializeFWFunktionLookup(node);
                m_provider.AttachEntity(fwFunktionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(GenetEinstufungLookup), true) == 0)
            {
                var genetEinstufungLookup = DeserializeGenetEinstufungLookup(node);
                m_provider.AttachEntity(genetEinstufungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(GeolTypologieLookup), true) == 0)
            {
                var geolTypologieLookup = DeserializeGeolTypologieLookup(node);
                m_provider.AttachEntity(geolTypologieLookup, false);
            }
            else if (string.Compare(node.Name, nameof(GeschiebefuehrungLookup), true) == 0)
            {
                var geschiebefuehrungLookup = DeserializeGeschiebefuehrungLookup(node);
                m_provider.AttachEntity(geschiebefuehrungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(GeschlechtLookup), true) == 0)
            {
                var geschlechtLookup = DeserializeGeschlechtLookup(node);
                m_provider.AttachEntity(geschlechtLookup, false);
            }
            else if (string.Compare(node.Name, nameof(GewCharakterLookup), true) == 0)
            {
                var gewCharakterLookup = DeserializeGewCharakterLookup(node);
                m_provider.AttachEntity(gewCharakterLookup, false);
            }
            else if (string.Compare(node.Name, nameof(HabitattypLookup), true) == 0)
            {
                var habitattypLookup = DeserializeHabitattypLookup(node);
                m_provider.AttachEntity(habitattypLookup, false);
            }
            else if (string.Compare(node.Name, nameof(HaeufigkeitLookup), true) == 0)
            {
                var haeufigkeitLookup = DeserializeHaeufigkeitLookup(node);
                m_provider.AttachEntity(haeufigkeitLookup, false);
            }
            else if (string.Compare(node.Name, nameof(HistGefaehrdungLookup), true) == 0)
            {
                var histGefaehrdungLookup = DeserializeHistGefaehrdungLookup(node);
                m_provider.AttachEntity(histGefaehrdungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(Hydrografie), true) == 0)
            {
                var hydrografie = DeserializeHydrografie(node);
                m_provider.AttachEntity(hydrografie, false);
            }
            else if (string.Compare(node.Name, nameof(KandidatLookup), true) == 0)
            {
                var kandidatLookup = DeserializeKandidatLookup(node);
                m_provider.AttachEntity(kandidatLookup, false);
            }
            else if (string.Compare(node.Name, nameof(KathodePositionLookup), true) == 0)
            {
                var kathodePositionLookup = DeserializeKathodePositionLookup(node);
                m_provider.AttachEntity(kathodePositionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(KlaeranlageLookup), true) == 0)
            {
                var klaeranlageLookup = DeserializeKlaeranlageLookup(node);
                m_provider.AttachEntity(klaeranlageLookup, false);
            }
            else if (string.Compare(node.Name, nameof(KoederLookup), true) == 0)
            {
                var koederLookup = DeserializeKoederLookup(node);
                m_provider.AttachEntity(koederLookup, false);
            }
            else if (string.Compare(node.Name, nameof(Kontakt), true) == 0)
            {
                var kontakt = DeserializeKontakt(node);
                m_provider.AttachEntity(kontakt, false);
            }
            else if (string.Compare(node.Name, nameof(KoppeHistorischLookup), true) == 0)
            {
                var koppeHistorischLookup = DeserializeKoppeHistorischLookup(node);
                m_provider.AttachEntity(koppeHistorischLookup, false);
            }
            else if (string.Compare(node.Name, nameof(KruemmungserosionLookup), true) == 0)
            {
                var kruemmungserosionLookup = DeserializeKruemmungserosionLookup(node);
                m_provider.AttachEntity(kruemmungserosionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(LaichgildeFIALookup), true) == 0)
            {
                // An element named LaichgildeLookup lacks the FIA part in the middle, so it fails
                // this test and is picked up by the next branch. The two names are never confused
                // in either order.
                var laichgildeFIALookup = DeserializeLaichgildeFIALookup(node);
                m_provider.AttachEntity(laichgildeFIALookup, false);
            }
            else if (string.Compare(node.Name, nameof(LaichgildeLookup), true) == 0)
            {
                var laichgildeLookup = DeserializeLaichgildeLookup(node);
                m_provider.AttachEntity(laichgildeLookup, false);
            }
            else if (string.Compare(node.Name, nameof(LeitbildArt), true) == 0)
            {
                var leitbildArt = DeserializeLeitbildArt(node);
                m_provider.AttachEntity(leitbildArt, false);
            }
            else if (string.Compare(node.Name, nameof(LeitbildKatalog), true) == 0)
            {
                var leitbildKatalog = DeserializeLeitbildKatalog(node);
                m_provider.AttachEntity(leitbildKatalog, false);
            }
            else if (string.Compare(node.Name, nameof(LeitbildStatusLookup), true) == 0)
            {
                var leitbildStatusLookup = DeserializeLeitbildStatusLookup(node);
                m_provider.AttachEntity(leitbildStatusLookup, false);
            }
            else if (string.Compare(node.Name, nameof(LinienfuehrungLookup), true) == 0)
            {
                var linienfuehrungLookup = DeserializeLinienfuehrungLookup(node);
                m_provider.AttachEntity(linienfuehrungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(MengeVorhandenLookup), true) == 0)
            {
                var mengeVorhandenLookup = DeserializeMengeVorhandenLookup(node);
                m_provider.AttachEntity(mengeVorhandenLookup, false);
            }
            else if (string.Compare(node.Name, nameof(MessStelleLookup), true) == 0)
            {
                var messStelleLookup = DeserializeMessStelleLookup(node);
                m_provider.AttachEntity(messStelleLookup, false);
            }
            else if (string.Compare(node.Name, nameof(MethodeLookup), true) == 0)
            {
                var methodeLookup = DeserializeMethodeLookup(node);
                m_provider.AttachEntity(methodeLookup, false);
            }
            else if (string.Compare(node.Name, nameof(MorphologieRestwLookup), true) == 0)
            {
                var morphologieRestwLookup = DeserializeMorphologieRestwLookup(node);
                m_provider.AttachEntity(morphologieRestwLookup, false);
            }
            else if (string.Compare(node.Name, nameof(NahrungsgildeLookup), true) == 0)
            {
                var nahrungsgildeLookup = DeserializeNahrungsgildeLookup(node);
                m_provider.AttachEntity(nahrungsgildeLookup, false);
            }
            else if (string.Compare(node.Name, nameof(NetzTypLookup), true) == 0)
            {
                var netzTypLookup = DeserializeNetzTypLookup(node);
                m_provider.AttachEntity(netzTypLookup, false);
            }
            else if (string.Compare(node.Name, nameof(OekoRegionLookup), true) == 0)
            {
                var oekoRegionLookup = DeserializeOekoRegionLookup(node);
                m_provider.AttachEntity(oekoRegionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(PegelFlusspositionLookup), true) == 0)
            {
                var pegelFlusspositionLookup = DeserializePegelFlusspositionLookup(node);
                m_provider.AttachEntity(pegelFlusspositionLookup, false);
            }
            else if (string.Compare(node.Name, nameof(PegelTypLookup), true) == 0)
            {
                var pegelTypLookup = DeserializePegelTypLookup(node);
                m_provider.AttachEntity(pegelTypLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ReifegradLookup), true) == 0)
            {
                var reifegradLookup = DeserializeReifegradLookup(node);
                m_provider.AttachEntity(reifegradLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ReuseAusrichtungLookup), true) == 0)
            {
                var reuseAusrichtungLookup = DeserializeReuseAusrichtungLookup(node);
                m_provider.AttachEntity(reuseAusrichtungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ReusenTypLookup), true) == 0)
            {
                var reusenTypLookup = DeserializeReusenTypLookup(node);
                m_provider.AttachEntity(reusenTypLookup, false);
            }
            else if (string.Compare(node.Name, nameof(RichtungLookup), true) == 0)
            {
                var richtungLookup = DeserializeRichtungLookup(node);
                m_provider.AttachEntity(richtungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(RisikoLookup), true) == 0)
            {
                var risikoLookup = DeserializeRisikoLookup(node);
                m_provider.AttachEntity(risikoLookup, false);
            }
            else if (string.Compare(node.Name, nameof(SeiteLookup), true) == 0)
            {
                var seiteLookup = DeserializeSeiteLookup(node);
                m_provider.AttachEntity(seiteLookup, false);
            }
            else if (string.Compare(node.Name, nameof(SohlenverbauLookup), true) == 0)
            {
                var sohlenverbauLookup = DeserializeSohlenverbauLookup(node);
                m_provider.AttachEntity(sohlenverbauLookup, false);
            }
            else if (string.Compare(node.Name, nameof(StaatLookup), true) == 0)
            {
                var staatLookup = DeserializeStaatLookup(node);
                m_provider.AttachEntity(staatLookup, false);
            }
            else if (string.Compare(node.Name, nameof(StatusLookup), true) == 0)
            {
                var statusLookup = DeserializeStatusLookup(node);
                m_provider.AttachEntity(statusLookup, false);
            }
            else if (string.Compare(node.Name, nameof(StelleArtLookup), true) == 0)
            {
                var stelleArtLookup = DeserializeStelleArtLookup(node);
                m_provider.AttachEntity(stelleArtLookup, false);
            }
            else if (string.Compare(node.Name, nameof(StreckeDetail), true) == 0)
            {
                // StreckeDetail, StreckeInfo, StreckePosition and StreckeSee share the Strecke
                // start, but each needs an exact name match. Each element is therefore routed to
                // exactly one of these four deserializers, whatever the letter case of its tag.
                var streckeDetail = DeserializeStreckeDetail(node);
                m_provider.AttachEntity(streckeDetail, false);
            }
            else if (string.Compare(node.Name, nameof(StreckeInfo), true) == 0)
            {
                var streckeInfo = DeserializeStreckeInfo(node);
                m_provider.AttachEntity(streckeInfo, false);
            }
            else if (string.Compare(node.Name, nameof(StreckePosition), true) == 0)
            {
                var streckePosition = DeserializeStreckePosition(node);
                m_provider.AttachEntity(streckePosition, false);
            }
            else if (string.Compare(node.Name, nameof(StreckeSee), true) == 0)
            {
                var streckeSee = DeserializeStreckeSee(node);
                m_provider.AttachEntity(streckeSee, false);
            }
            else if (string.Compare(node.Name, nameof(StroemungsGeschwLookup), true) == 0)
            {
                var stroemungsGeschwLookup = DeserializeStroemungsGeschwLookup(node);
                m_provider.AttachEntity(stroemungsGeschwLookup, false);
            }
            else if (string.Compare(node.Name, nameof(StroemungsgildeLookup), true) == 0)
            {
                var stroemungsgildeLookup = DeserializeStroemungsgildeLookup(node);
                m_provider.AttachEntity(stroemungsgildeLookup, false);
            }
            else if (string.Compare(node.Name, nameof(StromartLookup), true) == 0)
            {
                var stromartLookup = DeserializeStromartLookup(node);
                m_provider.AttachEntity(stromartLookup, false);
            }
            else if (string.Compare(node.Name, nameof(StrukturgueteLookup), true) == 0)
            {
                var strukturgueteLookup = DeserializeStrukturgueteLookup(node);
                m_provider.AttachEntity(strukturgueteLookup, false);
            }
            else if (string.Compare(node.Name, nameof(ToleranzLookup), true) == 0)
            {
                var toleranzLookup = DeserializeToleranzLookup(node);
                m_provider.AttachEntity(toleranzLookup, false);
            }
            else if (string.Compare(node.Name, nameof(TruebungLookup), true) == 0)
            {
                var truebungLookup = DeserializeTruebungLookup(node);
                m_provider.AttachEntity(truebungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(UferBestockungLookup), true) == 0)
            {
                var uferBestockungLookup = DeserializeUferBestockungLookup(node);
                m_provider.AttachEntity(uferBestockungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(UferseiteLookupLookup), true) == 0)
            {
                // The tag expected here is UferseiteLookupLookup in full, as nameof takes it from
                // the type name. An element written as UferseiteLookup matches no branch in the
                // chain, SeiteLookup included, and is skipped silently.
                var uferseiteLookupLookup = DeserializeUferseiteLookupLookup(node);
                m_provider.AttachEntity(uferseiteLookupLookup, false);
            }
            else if (string.Compare(node.Name, nameof(UferVerbLateralLookup), true) == 0)
            {
                var uferVerbLateralLookup = DeserializeUferVerbLateralLookup(node);
                m_provider.AttachEntity(uferVerbLateralLookup, false);
            }
            else if (string.Compare(node.Name, nameof(UnplausibelUrsacheLookup), true) == 0)
            {
                var unplausibelUrsacheLookup = DeserializeUnplausibelUrsacheLookup(node);
                m_provider.AttachEntity(unplausibelUrsacheLookup, false);
            }
            else if (string.Compare(node.Name, nameof(WanderhindernisTypLookup), true) == 0)
            {
                var wanderhindernisTypLookup = DeserializeWanderhindernisTypLookup(node);
                m_provider.AttachEntity(wanderhindernisTypLookup, false);
            }
            else if (string.Compare(node.Name, nameof(WasserFuehrungLookup), true) == 0)
            {
                var wasserFuehrungLookup = DeserializeWasserFuehrungLookup(node);
                m_provider.AttachEntity(wasserFuehrungLookup, false);
            }
            else if (string.Compare(node.Name, nameof(WasserGueteLookup), true) == 0)
            {
                var wasserGueteLookup = DeserializeWasserGueteLookup(node);
                m_provider.AttachEntity(wasserGueteLookup, false);
            }
            else if (string.Compare(node.Name, nameof(WassertiefeLookup), true) == 0)
            {
                var wassertiefeLookup = DeserializeWassertiefeLookup(node);
                m_provider.AttachEntity(wassertiefeLookup, false);
            }
            else if (string.Compare(node.Name, nameof(WissFamilieLookup), true) == 0)
            {
                // This is the last test in the chain, and the if-else has no final else. An
                // element whose name matches none of the tests, for example a misspelt or
                // unrecognised tag, produces no entity, no exception and no message, and the loop
                // goes on to the next node.
                var wissFamilieLookup = DeserializeWissFamilieLookup(node);
                m_provider.AttachEntity(wissFamilieLookup, false);
            }
        }
    }

    #endregion
}
