/*
 * Gathers the elements of a fixed series of entity sets from a service context into a dictionary
 * keyed by entity type, so the rows of each type can be reached through its Type. For each type,
 * LoadData first registers a new empty List<T> under typeof(T), then walks the matching set on the
 * context and appends each element to that list. Entries follow the alphabetical order of their
 * type names, ignoring case. The caller supplies the dictionary and gets it back filled; the
 * method returns nothing and keeps no state of its own.
 */
using System.Collections.Generic;
using System.IO.Packaging;
using System.Runtime.CompilerServices;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared;
using Exception = System.Exception;
using Type = System.Type;

namespace Dralatia.FDA.Common.XmlAPI.Xml.v4
{
    internal partial class XmlDataPoolSerializer
    {
        /// <summary>
        /// Fills list in pairs of steps. Add stores an empty List&lt;T&gt; under typeof(T). Then
        /// the set's ForEach hands elements to a lambda that looks the list up again by typeof(T),
        /// casts it back to List&lt;T&gt; and appends the element. The Add must come first, because
        /// the indexer would otherwise throw KeyNotFoundException. Dictionary.Add throws
        /// ArgumentException for a key already present, so list must not yet hold any of these
        /// types, and a second call on the same dictionary fails at the first pair.
        /// </summary>
        void LoadData(IContext serviceContext, Dictionary<System.Type, System.Collections.IList> list)
        {
            // Worked case: if AbflussregimeLookupSet yields three lookups, the dictionary ends
            // with typeof(AbflussregimeLookup) mapped to a list of those three, in the order
            // ForEach supplies them. If it yields none, the key is still present with an empty
            // list, so a reader can index this type without a ContainsKey check.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup), new List<global::Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup>());
            // The lambda repeats the dictionary lookup and cast for each element. The cast to
            // List<AbflussregimeLookup> always matches, because the line above stored exactly that
            // list type under this key.
            serviceContext.AbflussregimeLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup)]).Add(x));
            
            // AbwasserArtLookup follows AbflussregimeLookup because, after the shared Ab, f sorts
            // before w.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup), new List<global::Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup>());
            serviceContext.AbwasserArtLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup)]).Add(x));
            
            // The three Akt types are separate keys with separate lists. Appending to
            // AktBelastungscharakterLookup's list never touches the lists for AktGefaehrdungLookup
            // or AktStreckencharakterLookup.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup), new List<global::Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup>());
            serviceContext.AktBelastungscharakterLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup>());
            // Nothing in LoadData catches exceptions. If a set's ForEach throws, list keeps every
            // earlier entry plus a possibly partly filled list under the current key, and later
            // types are never added.
            serviceContext.AktGefaehrdungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup), new List<global::Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup>());
            serviceContext.AktStreckencharakterLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup)]).Add(x));
            
            // AndereArt is an entity set rather than a lookup, but it is handled the same way. The
            // key is the entity type, not the set's property name, so how a set is named has no
            // effect on the dictionary.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.AndereArt), new List<global::Dralatia.FDA.Common.ObjectModel.AndereArt>());
            serviceContext.AndereArtSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.AndereArt>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.AndereArt)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup), new List<global::Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup>());
            serviceContext.BefischbarkeitLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup), new List<global::Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup>());
            serviceContext.BeprobungsartLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup), new List<global::Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup>());
            serviceContext.BerechnungsTypLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.BeschattungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.BeschattungLookup>());
            serviceContext.BeschattungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.BeschattungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.BeschattungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.BildKategorieLookup), new List<global::Dralatia.FDA.Common.ObjectModel.BildKategorieLookup>());
            serviceContext.BildKategorieLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.BildKategorieLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.BildKategorieLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.BioregionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.BioregionLookup>());
            serviceContext.BioregionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.BioregionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.BioregionLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.BundeslandLookup), new List<global::Dralatia.FDA.Common.ObjectModel.BundeslandLookup>());
            serviceContext.BundeslandLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.BundeslandLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.BundeslandLookup)]).Add(x));
            
            // Keys and casts use fully qualified global:: names, so a same-named type in another
            // imported namespace cannot be resolved in place of the object model's
            // DatenquelleLookup.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.DatenquelleLookup), new List<global::Dralatia.FDA.Common.ObjectModel.DatenquelleLookup>());
            serviceContext.DatenquelleLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.DatenquelleLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.DatenquelleLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.DivVarianzLookup), new List<global::Dralatia.FDA.Common.ObjectModel.DivVarianzLookup>());
            serviceContext.DivVarianzLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.DivVarianzLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.DivVarianzLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup), new List<global::Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup>());
            serviceContext.ErhebungsTypLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup), new List<global::Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup>());
            serviceContext.ErlaubnisKategorieLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup), new List<global::Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup>());
            serviceContext.ErscheinungsBildLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup)]).Add(x));
            
            // EZGKlasseLookup sits between ErscheinungsBildLookup and FDAFDBAuftraggeberLookup
            // because the order ignores case, which makes the capital Z sort like a lowercase z
            // after r.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup), new List<global::Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup>());
            serviceContext.EZGKlasseLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup), new List<global::Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup>());
            serviceContext.FDAFDBAuftraggeberLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup)]).Add(x));
            
            // The value's runtime type is List<FischArt>, so a consumer holding only the IList
            // from the dictionary can still cast it back to the generic list.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FischArt), new List<global::Dralatia.FDA.Common.ObjectModel.FischArt>());
            serviceContext.FischArtSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FischArt>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FischArt)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FischBioregionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.FischBioregionLookup>());
            serviceContext.FischBioregionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FischBioregionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FischBioregionLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup), new List<global::Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup>());
            serviceContext.FischRegionHuetLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup)]).Add(x));
            
            // FischRegionHuetLookup precedes FischRegionLookup because, after the shared
            // FischRegion, H sorts before L.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FischRegionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.FischRegionLookup>());
            serviceContext.FischRegionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FischRegionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FischRegionLookup)]).Add(x));
            
            // FliessGewaesser is the type DeserializeLeitbildKatalogAssociations resolves for a
            // catalogue's FliessGewaesser wrapper. Its rows are gathered here under their own key,
            // separate from any catalogue.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FliessGewaesser), new List<global::Dralatia.FDA.Common.ObjectModel.FliessGewaesser>());
            serviceContext.FliessGewaesserSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FliessGewaesser>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FliessGewaesser)]).Add(x));
            
            // FliessGewaesserRouten comes right after FliessGewaesser, since the shorter name is a
            // prefix of the longer one.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten), new List<global::Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>());
            serviceContext.FliessGewaesserRoutenSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup), new List<global::Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup>());
            serviceContext.FlussOrdnungsZahlLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FWArtLookup), new List<global::Dralatia.FDA.Common.ObjectModel.FWArtLookup>());
            serviceContext.FWArtLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FWArtLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FWArtLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.FWFunktionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.FWFunktionLookup>());
            serviceContext.FWFunktionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.FWFunktionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.FWFunktionLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup>());
            serviceContext.GenetEinstufungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup), new List<global::Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup>());
            serviceContext.GeolTypologieLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup>());
            serviceContext.GeschiebefuehrungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.GeschlechtLookup), new List<global::Dralatia.FDA.Common.ObjectModel.GeschlechtLookup>());
            serviceContext.GeschlechtLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.GeschlechtLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.GeschlechtLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.GewCharakterLookup), new List<global::Dralatia.FDA.Common.ObjectModel.GewCharakterLookup>());
            serviceContext.GewCharakterLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.GewCharakterLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.GewCharakterLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.HabitattypLookup), new List<global::Dralatia.FDA.Common.ObjectModel.HabitattypLookup>());
            serviceContext.HabitattypLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.HabitattypLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.HabitattypLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup), new List<global::Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup>());
            serviceContext.HaeufigkeitLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup>());
            serviceContext.HistGefaehrdungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup)]).Add(x));
            
            // In each pair, the typeof key, the list's element type and the set must all name the
            // same type. The compiler checks that each element fits List<KandidatLookup>.Add, but
            // a mismatched key would only surface at run time, as a KeyNotFoundException or an
            // InvalidCastException inside the lambda.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.KandidatLookup), new List<global::Dralatia.FDA.Common.ObjectModel.KandidatLookup>());
            serviceContext.KandidatLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.KandidatLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.KandidatLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.KathodePositionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.KathodePositionLookup>());
            serviceContext.KathodePositionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.KathodePositionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.KathodePositionLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup), new List<global::Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup>());
            serviceContext.KlaeranlageLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.KoederLookup), new List<global::Dralatia.FDA.Common.ObjectModel.KoederLookup>());
            serviceContext.KoederLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.KoederLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.KoederLookup)]).Add(x));
            
            // The KoppeHistorischLookup rows gathered here are of the type that
            // SerializeKoppeHistorischLookup writes, with Code, TextDE and the optional Text_UBA
            // and TextEN attributes.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup), new List<global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup>());
            serviceContext.KoppeHistorischLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup)]).Add(x));
            
            // KruemmungserosionLookup rows carry a byte Code, the same type
            // DeserializeKruemmungserosionLookup unboxes.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup>());
            serviceContext.KruemmungserosionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup), new List<global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup>());
            serviceContext.LaichgildeFIALookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup)]).Add(x));
            
            // LaichgildeLookup follows LaichgildeFIALookup because, after the shared Laichgilde, F
            // sorts before L. The two keys stay distinct, so their rows never mix.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup), new List<global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup>());
            serviceContext.LaichgildeLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.LaichgildeLookup)]).Add(x));
            
            // LeitbildStatusLookup rows use a string Code, matching the type
            // DeserializeLeitbildStatusLookup builds.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup), new List<global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup>());
            serviceContext.LeitbildStatusLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup>());
            serviceContext.LinienfuehrungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup), new List<global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup>());
            serviceContext.MengeVorhandenLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup), new List<global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup>());
            serviceContext.MessStelleLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.MessStelleLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.MethodeLookup), new List<global::Dralatia.FDA.Common.ObjectModel.MethodeLookup>());
            serviceContext.MethodeLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.MethodeLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.MethodeLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup), new List<global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup>());
            serviceContext.MorphologieRestwLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup), new List<global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup>());
            serviceContext.NahrungsgildeLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup), new List<global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup>());
            serviceContext.NetzTypLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.NetzTypLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup>());
            serviceContext.OekoRegionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.OekoRegionLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup), new List<global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup>());
            serviceContext.PegelFlusspositionLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup)]).Add(x));
            
            // PegelTypLookup is string-coded, matching DeserializePegelTypLookup. Its rows land
            // under typeof(PegelTypLookup) only, not under PegelFlusspositionLookup, whose name
            // shares the Pegel prefix.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.PegelTypLookup), new List<global::Dralatia.FDA.Common.ObjectModel.PegelTypLookup>());
            serviceContext.PegelTypLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.PegelTypLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.PegelTypLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.ReifegradLookup), new List<global::Dralatia.FDA.Common.ObjectModel.ReifegradLookup>());
            serviceContext.ReifegradLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.ReifegradLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.ReifegradLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup>());
            serviceContext.ReuseAusrichtungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup)]).Add(x));
            
            // ReuseAusrichtungLookup precedes ReusenTypLookup because, after the shared Reuse, A
            // sorts before n.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.ReusenTypLookup), new List<global::Dralatia.FDA.Common.ObjectModel.ReusenTypLookup>());
            serviceContext.ReusenTypLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.ReusenTypLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.ReusenTypLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.RichtungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.RichtungLookup>());
            serviceContext.RichtungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.RichtungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.RichtungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.RisikoLookup), new List<global::Dralatia.FDA.Common.ObjectModel.RisikoLookup>());
            serviceContext.RisikoLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.RisikoLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.RisikoLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.SeiteLookup), new List<global::Dralatia.FDA.Common.ObjectModel.SeiteLookup>());
            serviceContext.SeiteLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.SeiteLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.SeiteLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup), new List<global::Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup>());
            serviceContext.SohlenverbauLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.StaatLookup), new List<global::Dralatia.FDA.Common.ObjectModel.StaatLookup>());
            serviceContext.StaatLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.StaatLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.StaatLookup)]).Add(x));
            
            // StatusLookup and LeitbildStatusLookup are separate keys, so asking for
            // typeof(StatusLookup) returns only the rows of StatusLookupSet.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.StatusLookup), new List<global::Dralatia.FDA.Common.ObjectModel.StatusLookup>());
            serviceContext.StatusLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.StatusLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.StatusLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.StelleArtLookup), new List<global::Dralatia.FDA.Common.ObjectModel.StelleArtLookup>());
            serviceContext.StelleArtLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.StelleArtLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.StelleArtLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup), new List<global::Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup>());
            serviceContext.StroemungsGeschwLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup)]).Add(x));
            
            // StroemungsgildeLookup comes after StroemungsGeschwLookup even though g and G differ
            // in case. Ignoring case, e sorts before i in the letters that follow.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup), new List<global::Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup>());
            serviceContext.StroemungsgildeLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup)]).Add(x));
            
            // StromartLookup follows both Stroemungs types because e sorts before m after the
            // shared Stro.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.StromartLookup), new List<global::Dralatia.FDA.Common.ObjectModel.StromartLookup>());
            serviceContext.StromartLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.StromartLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.StromartLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup), new List<global::Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup>());
            serviceContext.StrukturgueteLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.ToleranzLookup), new List<global::Dralatia.FDA.Common.ObjectModel.ToleranzLookup>());
            serviceContext.ToleranzLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.ToleranzLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.ToleranzLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.TruebungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.TruebungLookup>());
            serviceContext.TruebungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.TruebungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.TruebungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.UferBestockungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.UferBestockungLookup>());
            serviceContext.UferBestockungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.UferBestockungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.UferBestockungLookup)]).Add(x));
            
            // The doubled suffix is used exactly as the object model names it, both for the key
            // type and for the set UferseiteLookupLookupSet.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup), new List<global::Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup>());
            serviceContext.UferseiteLookupLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup), new List<global::Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup>());
            serviceContext.UferVerbLateralLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup)]).Add(x));
            
            // Keys are exact concrete types, so a lookup by a base class or an interface of these
            // types finds no entry in the dictionary.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.UnplausibelUrsacheLookup), new List<global::Dralatia.FDA.Common.ObjectModel.UnplausibelUrsacheLookup>());
            serviceContext.UnplausibelUrsacheLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.UnplausibelUrsacheLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.UnplausibelUrsacheLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup), new List<global::Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup>());
            serviceContext.WanderhindernisTypLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup), new List<global::Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup>());
            serviceContext.WasserFuehrungLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup)]).Add(x));
            
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.WasserGueteLookup), new List<global::Dralatia.FDA.Common.ObjectModel.WasserGueteLookup>());
            serviceContext.WasserGueteLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.WasserGueteLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.WasserGueteLookup)]).Add(x));
            
            // WassertiefeLookup closes the Wasser group after WasserFuehrungLookup and
            // WasserGueteLookup, ordered by the letter after Wasser with case ignored.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.WassertiefeLookup), new List<global::Dralatia.FDA.Common.ObjectModel.WassertiefeLookup>());
            serviceContext.WassertiefeLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.WassertiefeLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.WassertiefeLookup)]).Add(x));
            
            // WissFamilieLookup is the last entry. A new type belongs at its alphabetical place,
            // with its Add placed before its ForEach like every other pair.
            list.Add(typeof(global::Dralatia.FDA.Common.ObjectModel.WissFamilieLookup), new List<global::Dralatia.FDA.Common.ObjectModel.WissFamilieLookup>());
            serviceContext.WissFamilieLookupSet.ForEach(x => ((List<global::Dralatia.FDA.Common.ObjectModel.WissFamilieLookup>)list[typeof(global::Dralatia.FDA.Common.ObjectModel.WissFamilieLookup)]).Add(x));
        }
    }
}
