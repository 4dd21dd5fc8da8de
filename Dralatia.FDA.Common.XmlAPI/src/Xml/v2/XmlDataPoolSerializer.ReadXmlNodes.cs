/*
 * Turns a list of XML elements into object-model entities and registers them with the serializer's
 * provider. ReadXmlNodes walks the list in order and compares each element's name, ignoring case,
 * with the simple name of each known entity type in turn. On the first match it hands the element
 * to the matching Deserialize helper of this partial class. The returned entity goes straight to
 * m_provider.AttachEntity with false as the second argument, so the provider field must be set
 * before the method runs. Elements whose name matches none of the 89 type names are skipped with
 * no error and no record.
 */
using Meshmakers.Common.Shared;
using Dralatia.FDA.Common.ObjectModel;
using System.IO.Packaging;
using System.Xml;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    /// <summary>
    /// Provides methods for serializing and deserializing XML data pool files.
    /// </summary>
    internal partial class XmlDataPoolSerializer
    {
        #region Methods

        /// <summary>
        /// Sends every element of nodeList to one deserializer, chosen by name, and attaches the
        /// result, one node at a time. The method returns nothing; its only effect is on m_provider
        /// plus whatever the Deserialize helpers do. There is no try or catch, so an exception from
        /// a helper or from AttachEntity ends the loop and propagates. The entities attached before
        /// it stay in place and the rest of the list is not read. An empty list attaches nothing.
        /// </summary>
        private void ReadXmlNodes(XmlNodeList nodeList)
        {

            // The foreach with an explicit XmlElement type casts each item, so the list must hold
            // elements only: a text, comment or whitespace node in it raises InvalidCastException
            // before any name test runs. Nodes are handled in the order the list yields them,
            // which is also the order in which entities reach the provider. Each element is
            // matched against at most one type, because the chain below stops at the first equal
            // name.
            foreach (XmlElement node in nodeList)
            {
                // string.Compare with true ignores case and returns 0 only when the whole names
                // are equal under the current culture's casing rules, so there is no prefix or
                // suffix matching. typeof(T).Name is the simple type name without namespace, while
                // node.Name includes any XML prefix, so an element written as x:FischArt matches
                // nothing. The branches run in alphabetical order of type name, ignoring case. An
                // element's position in that order sets how many comparisons it costs.
                if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup).Name, true) == 0)
                {
                    // Example: an element named abflussregimelookup or ABFLUSSREGIMELOOKUP lands
                    // here after a single comparison. Each Deserialize helper receives the element
                    // itself and returns the entity typed to match its branch. When a branch is
                    // added or renamed, the local variable's type, the helper and the compared
                    // type name need to stay in step.
                    Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup deserializedObject = DeserializeAbflussregimeLookup(node);
                    // The entity is attached as soon as it is built, not after the whole list is
                    // read, so entities earlier in the list are already with the provider while
                    // later ones are still being deserialized. The second argument is false in
                    // every branch of this chain; its meaning lies with AttachEntity.
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup).Name, true) == 0)
                {
                    // Second test: an element named AbwasserArtLookup costs two comparisons, the
                    // failed AbflussregimeLookup test and this one.
                    Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup deserializedObject = DeserializeAbwasserArtLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup deserializedObject = DeserializeAktBelastungscharakterLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup deserializedObject = DeserializeAktGefaehrdungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup deserializedObject = DeserializeAktStreckencharakterLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.AndereArt).Name, true) == 0)
                {
                    // AndereArt has no Lookup suffix, and only whole names compare equal, so an
                    // element named AndereArtLookup would not land here; it would fall through all
                    // 89 tests unmatched.
                    Dralatia.FDA.Common.ObjectModel.AndereArt deserializedObject = DeserializeAndereArt(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup deserializedObject = DeserializeBefischbarkeitLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup deserializedObject = DeserializeBeprobungsartLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup deserializedObject = DeserializeBerechnungsTypLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.BeschattungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.BeschattungLookup deserializedObject = DeserializeBeschattungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.BildKategorieLookup).Name, true) == 0)
                {
                    // BildKategorieLookup matches at the eleventh comparison. The test runs once
                    // per element, so a list holding many such elements repeats those eleven
                    // comparisons for each one.
                    Dralatia.FDA.Common.ObjectModel.BildKategorieLookup deserializedObject = DeserializeBildKategorieLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.BioregionLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.BioregionLookup deserializedObject = DeserializeBioregionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.BundeslandLookup).Name, true) == 0)
                {
                    // An element named Bundesland without the suffix is not this type; the name
                    // must read BundeslandLookup, in any casing, to match at the thirteenth
                    // comparison.
                    Dralatia.FDA.Common.ObjectModel.BundeslandLookup deserializedObject = DeserializeBundeslandLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.DatenquelleLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.DatenquelleLookup deserializedObject = DeserializeDatenquelleLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.DivVarianzLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.DivVarianzLookup deserializedObject = DeserializeDivVarianzLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ErhebungsGrundLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.ErhebungsGrundLookup deserializedObject = DeserializeErhebungsGrundLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup deserializedObject = DeserializeErhebungsTypLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup deserializedObject = DeserializeErlaubnisKategorieLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup deserializedObject = DeserializeErscheinungsBildLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup).Name, true) == 0)
                {
                    // Case folding covers acronyms too: EZGKlasseLookup, ezgklasselookup and
                    // EzgKlasseLookup all compare equal to this type's name, making this the
                    // twentieth comparison for such an element.
                    Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup deserializedObject = DeserializeEZGKlasseLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup).Name, true) == 0)
                {
                    // FDAFDBAuftraggeberLookup is matched only by its full name; the FDA segment
                    // in the type's namespace plays no part, because typeof(...).Name drops the
                    // namespace.
                    Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup deserializedObject = DeserializeFDAFDBAuftraggeberLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FischArt).Name, true) == 0)
                {
                    // FischArt is a non-lookup type matched at the twenty-second comparison; a
                    // lowercase fischart element matches here too, while FischArten would not.
                    Dralatia.FDA.Common.ObjectModel.FischArt deserializedObject = DeserializeFischArt(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FischBioregionLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.FischBioregionLookup deserializedObject = DeserializeFischBioregionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup).Name, true) == 0)
                {
                    // FischRegionHuetLookup and FischRegionLookup share a prefix, but the equality
                    // test keeps them apart: an element named FischRegionLookup fails here at the
                    // twenty-fourth comparison and matches the next branch at the twenty-fifth.
                    Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup deserializedObject = DeserializeFischRegionHuetLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FischRegionLookup).Name, true) == 0)
                {
                    // Reached only by a FischRegionLookup name, matched exactly apart from case;
                    // an element named FischRegionHuetLookup has already been taken by the
                    // previous branch and never gets this far.
                    Dralatia.FDA.Common.ObjectModel.FischRegionLookup deserializedObject = DeserializeFischRegionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FliessGewaesser).Name, true) == 0)
                {
                    // FliessGewaesser and FliessGewaesserRouten are separate types. An element
                    // named FliessGewaesserRouten fails this test because the extra characters
                    // make the names unequal, so it goes on to the twenty-seventh branch.
                    Dralatia.FDA.Common.ObjectModel.FliessGewaesser deserializedObject = DeserializeFliessGewaesser(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten deserializedObject = DeserializeFliessGewaesserRouten(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup deserializedObject = DeserializeFlussOrdnungsZahlLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FWArtLookup).Name, true) == 0)
                {
                    // FWArtLookup comes after FlussOrdnungsZahlLookup because, ignoring case, fw
                    // sorts after fl, which fits the alphabetical order of the chain.
                    Dralatia.FDA.Common.ObjectModel.FWArtLookup deserializedObject = DeserializeFWArtLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.FWFunktionLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.FWFunktionLookup deserializedObject = DeserializeFWFunktionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup deserializedObject = DeserializeGenetEinstufungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup deserializedObject = DeserializeGeolTypologieLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup deserializedObject = DeserializeGeschiebefuehrungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.GeschlechtLookup).Name, true) == 0)
                {
                    // GeschiebefuehrungLookup and GeschlechtLookup share the prefix Gesch;
                    // whole-name equality sends each element to its own branch, this one at the
                    // thirty-fourth comparison.
                    Dralatia.FDA.Common.ObjectModel.GeschlechtLookup deserializedObject = DeserializeGeschlechtLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.GewCharakterLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.GewCharakterLookup deserializedObject = DeserializeGewCharakterLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.HabitattypLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.HabitattypLookup deserializedObject = DeserializeHabitattypLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup deserializedObject = DeserializeHaeufigkeitLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup deserializedObject = DeserializeHistGefaehrdungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.Hydrografie).Name, true) == 0)
                {
                    // Hydrografie, the thirty-ninth test, is one of the types without a Lookup
                    // suffix; these entity types are dispatched and attached exactly as the lookup
                    // types are.
                    Dralatia.FDA.Common.ObjectModel.Hydrografie deserializedObject = DeserializeHydrografie(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.KandidatLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.KandidatLookup deserializedObject = DeserializeKandidatLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.KathodePositionLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.KathodePositionLookup deserializedObject = DeserializeKathodePositionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup deserializedObject = DeserializeKlaeranlageLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.KoederLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.KoederLookup deserializedObject = DeserializeKoederLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.Kontakt).Name, true) == 0)
                {
                    // Kontakt is matched at the forty-fourth comparison; elements later in the
                    // alphabet cost more string comparisons each, up to 89 for the last branch.
                    Dralatia.FDA.Common.ObjectModel.Kontakt deserializedObject = DeserializeKontakt(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup deserializedObject = DeserializeKoppeHistorischLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup deserializedObject = DeserializeKruemmungserosionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup).Name, true) == 0)
                {
                    // LaichgildeFIALookup is tested before LaichgildeLookup because f sorts before
                    // l. With whole-name equality, the order of the two does not change which one
                    // an element matches, only how many comparisons it takes.
                    Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup deserializedObject = DeserializeLaichgildeFIALookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.LaichgildeLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.LaichgildeLookup deserializedObject = DeserializeLaichgildeLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.LeitbildArt).Name, true) == 0)
                {
                    // LeitbildArt and LeitbildKatalog, the forty-ninth and fiftieth tests, are
                    // also non-lookup entity types; an element named Leitbild alone matches
                    // neither.
                    Dralatia.FDA.Common.ObjectModel.LeitbildArt deserializedObject = DeserializeLeitbildArt(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.LeitbildKatalog).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.LeitbildKatalog deserializedObject = DeserializeLeitbildKatalog(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup deserializedObject = DeserializeLeitbildStatusLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup deserializedObject = DeserializeLinienfuehrungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup deserializedObject = DeserializeMengeVorhandenLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.MessStelleLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.MessStelleLookup deserializedObject = DeserializeMessStelleLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.MethodeLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.MethodeLookup deserializedObject = DeserializeMethodeLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup).Name, true) == 0)
                {
                    // MorphologieRestwLookup is matched only by that exact spelling, ignoring
                    // case, at the fifty-sixth comparison; the entity is attached before the next
                    // element is examined.
                    Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup deserializedObject = DeserializeMorphologieRestwLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup deserializedObject = DeserializeNahrungsgildeLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.NetzTypLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.NetzTypLookup deserializedObject = DeserializeNetzTypLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.OekoRegionLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.OekoRegionLookup deserializedObject = DeserializeOekoRegionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup).Name, true) == 0)
                {
                    // PegelFlusspositionLookup and PegelTypLookup are the sixtieth and sixty-first
                    // tests; an element named PegelLookup matches neither and continues down the
                    // chain.
                    Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup deserializedObject = DeserializePegelFlusspositionLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.PegelTypLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.PegelTypLookup deserializedObject = DeserializePegelTypLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ReifegradLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.ReifegradLookup deserializedObject = DeserializeReifegradLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup).Name, true) == 0)
                {
                    // ReuseAusrichtungLookup and ReusenTypLookup first differ at their sixth
                    // letter. Ignoring case, reusea sorts before reusen, so this is the
                    // sixty-third test and ReusenTypLookup the sixty-fourth.
                    Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup deserializedObject = DeserializeReuseAusrichtungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ReusenTypLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.ReusenTypLookup deserializedObject = DeserializeReusenTypLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.RichtungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.RichtungLookup deserializedObject = DeserializeRichtungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.RisikoLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.RisikoLookup deserializedObject = DeserializeRisikoLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.SeiteLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.SeiteLookup deserializedObject = DeserializeSeiteLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup deserializedObject = DeserializeSohlenverbauLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StaatLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StaatLookup deserializedObject = DeserializeStaatLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StatusLookup).Name, true) == 0)
                {
                    // StatusLookup sits between StaatLookup and StelleArtLookup, since stat falls
                    // between staa and ste; an element named Status without the suffix does not
                    // match.
                    Dralatia.FDA.Common.ObjectModel.StatusLookup deserializedObject = DeserializeStatusLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StelleArtLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StelleArtLookup deserializedObject = DeserializeStelleArtLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StreckeDetail).Name, true) == 0)
                {
                    // The four Strecke types are tested seventy-second to seventy-fifth, and each
                    // needs its full name; an element named Strecke alone passes all four without
                    // matching.
                    Dralatia.FDA.Common.ObjectModel.StreckeDetail deserializedObject = DeserializeStreckeDetail(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StreckeInfo).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StreckeInfo deserializedObject = DeserializeStreckeInfo(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StreckePosition).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StreckePosition deserializedObject = DeserializeStreckePosition(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StreckeSee).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StreckeSee deserializedObject = DeserializeStreckeSee(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup).Name, true) == 0)
                {
                    // StroemungsGeschwLookup and StroemungsgildeLookup differ by more than case,
                    // so the case-insensitive test still keeps them apart: geschw and gilde first
                    // differ at their second letter.
                    Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup deserializedObject = DeserializeStroemungsGeschwLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup deserializedObject = DeserializeStroemungsgildeLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StromartLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StromartLookup deserializedObject = DeserializeStromartLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup deserializedObject = DeserializeStrukturgueteLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.ToleranzLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.ToleranzLookup deserializedObject = DeserializeToleranzLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.TruebungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.TruebungLookup deserializedObject = DeserializeTruebungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.UferBestockungLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.UferBestockungLookup deserializedObject = DeserializeUferBestockungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup).Name, true) == 0)
                {
                    // The type name UferseiteLookupLookup carries the suffix twice, and the
                    // element name must too: UferseiteLookup alone fails this eighty-third test
                    // and every later one, so it is dropped.
                    Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup deserializedObject = DeserializeUferseiteLookupLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup deserializedObject = DeserializeUferVerbLateralLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup deserializedObject = DeserializeWanderhindernisTypLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup).Name, true) == 0)
                {
                    // WasserFuehrungLookup, WasserGueteLookup and WassertiefeLookup are tests
                    // eighty-six to eighty-eight; an element spelled WasserTiefeLookup still
                    // matches the third because case is ignored.
                    Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup deserializedObject = DeserializeWasserFuehrungLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.WasserGueteLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.WasserGueteLookup deserializedObject = DeserializeWasserGueteLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.WassertiefeLookup).Name, true) == 0)
                {
                    Dralatia.FDA.Common.ObjectModel.WassertiefeLookup deserializedObject = DeserializeWassertiefeLookup(node);
                    m_provider.AttachEntity(deserializedObject, false);
                }
                else if (string.Compare(node.Name, typeof(Dralatia.FDA.Common.ObjectModel.WissFamilieLookup).Name, true) == 0)
                {
                    // WissFamilieLookup is the last of the 89 tests, so it costs 89 comparisons.
                    // An element that matches no name also runs through all 89 and is then passed
                    // over with no deserialization, no attach and no error.
                    Dralatia.FDA.Common.ObjectModel.WissFamilieLookup deserializedObject = DeserializeWissFamilieLookup(node);
                    // After this attach the loop moves to the next node; once the list is used up,
                    // the method returns with every matched element attached in list order.
                    m_provider.AttachEntity(deserializedObject, false);
                }

            }
        }

        #endregion

    }
}
