/*
 * Fills a caller-supplied dictionary, keyed by entity type, with one typed in-memory list per set
 * exposed by the service context, so the rest of the serializer can work from plain collections.
 * LoadData covers 80 types in a fixed sequence of two-step blocks. Each block first registers an
 * empty List<T> under typeof(T), then hands the matching context set to Operations.ForEach with a
 * callback that looks that list up again, casts it back to List<T> and appends the element. The
 * dictionary is changed in place and nothing is returned, so the caller owns it and must pass one
 * that holds none of these keys yet.
 */
namespace Dralatia.FDA.Common.XmlAPI.Xml.v2
{
    internal partial class XmlDataPoolSerializer
    {
        #region Private Methods

        /// <summary>
        ///     Loads the data 
        /// </summary>
        private void LoadData(Dralatia.FDA.Common.ObjectModel.IContext serviceContext, System.Collections.Generic.Dictionary<System.Type, System.Collections.IList> list)
        {
            // The empty list is registered before the context is touched. If serviceContext is
            // null, this key is already in the dictionary when the next line throws
            // NullReferenceException, so a caller that catches the error is left with one entry
            // holding an empty list. A null dictionary fails here instead, before anything is
            // added.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup>());
            // The callback runs once for each element that ForEach hands it. Every time, it does a
            // fresh dictionary lookup and cast instead of reusing the list created above. With 500
            // rows in the set, that is 500 lookups against the same key. The list is reached
            // through the captured dictionary parameter, not through a local.
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.AbflussregimeLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.AbflussregimeLookup)]).Add(x));

            // Dictionary.Add throws ArgumentException on an existing key. Calling LoadData twice
            // with the same dictionary therefore fails at the very first block. A dictionary
            // already seeded with AbwasserArtLookup fails here, after the AbflussregimeLookup
            // entry has been added and filled.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup>());
            // The cast target must be the exact List<T> built on the previous line for this key.
            // If one of the two type arguments is edited without the other, nothing fails at
            // compile time. Instead an InvalidCastException is raised from inside the callback at
            // the first element, and an empty set would hide the mismatch entirely.
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.AbwasserArtLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.AbwasserArtLookup)]).Add(x));

            // Dictionary values are typed as the non-generic IList. That is why each key gets its
            // own concrete List<T>, and why readers of the dictionary must cast back or use IList
            // members to reach the elements.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup>());
            // An empty AktBelastungscharakterLookupSet leaves the key present with a list whose
            // Count is 0. After a successful call, consumers can rely on all 80 keys existing,
            // whatever the sets contain.
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.AktBelastungscharakterLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.AktBelastungscharakterLookup)]).Add(x));

            // Every block has the same two-line shape. A new entity type is added by copying one
            // block, changing the type name in its four occurrences and the Set property name in
            // its one.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup>());
            // Elements are appended in the order in which ForEach invokes the callback, and
            // List.Add keeps that order. If the set yields A, B, C, the list holds them at indices
            // 0, 1 and 2.
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.AktGefaehrdungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.AktGefaehrdungLookup)]).Add(x));

            // Keys are runtime Type objects, so only typeof(AktStreckencharakterLookup) finds this
            // entry. An element of a derived type still lands in this list, because the list is
            // chosen by which set is walked, not by each element's own GetType().
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.AktStreckencharakterLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.AktStreckencharakterLookup)]).Add(x));

            // AndereArt has no Lookup suffix, and its set property is AndereArtSet. The pairing
            // rule is always the type name plus Set, whatever the suffix, as with FischArt and
            // FliessGewaesser further down.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.AndereArt), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AndereArt>());
            // Any exception thrown while this set is enumerated propagates out of LoadData. The
            // dictionary is then left with the six lists registered so far, this one possibly
            // partly filled, and none of the later keys.
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.AndereArtSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.AndereArt>)list[typeof(Dralatia.FDA.Common.ObjectModel.AndereArt)]).Add(x));

            // Nothing in this method filters or removes duplicates. If BefischbarkeitLookupSet
            // yields the same object twice, the list holds two references to it.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.BefischbarkeitLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.BefischbarkeitLookup)]).Add(x));

            // Blocks never read each other's lists. Their relative order matters only for which
            // keys exist when an exception stops the method early.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.BeprobungsartLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.BeprobungsartLookup)]).Add(x));

            // The List<T> starts at its default capacity and grows as elements arrive. No count
            // from the set is used to presize it, so a large set causes repeated internal array
            // growth.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.BerechnungsTypLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.BerechnungsTypLookup)]).Add(x));

            // The blocks run in case-insensitive alphabetical order of type name, for example
            // FlussOrdnungsZahlLookup before FWArtLookup and ReuseAusrichtungLookup before
            // ReusenTypLookup. Placing a new block in that order makes a missing or doubled type
            // easier to spot.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.BeschattungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BeschattungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.BeschattungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BeschattungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.BeschattungLookup)]).Add(x));

            // The dictionary keeps references to these List<T> objects rather than copies. Any
            // later Add or Remove on a list obtained through the dictionary changes what every
            // other holder of that dictionary sees.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.BildKategorieLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BildKategorieLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.BildKategorieLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BildKategorieLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.BildKategorieLookup)]).Add(x));

            // BioregionLookup and FischBioregionLookup, twenty-nine lines apart, are distinct Type
            // keys, so their entries do not collide. Their lists are filled from two different
            // sets.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.BioregionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BioregionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.BioregionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BioregionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.BioregionLookup)]).Add(x));

            // List<T>.Add accepts null when T is a reference type. A null element yielded by
            // BundeslandLookupSet would be stored as a null entry, not skipped.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.BundeslandLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BundeslandLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.BundeslandLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.BundeslandLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.BundeslandLookup)]).Add(x));

            // List<T> is not safe for concurrent writers, and the callback does no locking.
            // Correct filling depends on the callbacks for one set not overlapping.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.DatenquelleLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.DatenquelleLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.DatenquelleLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.DatenquelleLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.DatenquelleLookup)]).Add(x));

            // The set is read through its context property exactly once per block, as the argument
            // to ForEach. All enumeration of DivVarianzLookupSet happens inside that single call.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.DivVarianzLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.DivVarianzLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.DivVarianzLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.DivVarianzLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.DivVarianzLookup)]).Add(x));

            // When all blocks succeed, the dictionary gains exactly 80 keys. ErhebungsTypLookup is
            // the sixteenth of them.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.ErhebungsTypLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.ErhebungsTypLookup)]).Add(x));

            // Every callback adds to the list under its own key only. ErlaubnisKategorieLookup
            // elements cannot reach any other type's list unless the typeof in the callback is
            // edited to point elsewhere.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.ErlaubnisKategorieLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.ErlaubnisKategorieLookup)]).Add(x));

            // ErscheinungsBildLookup and the next block's EZGKlasseLookup follow the same
            // alphabetical rule despite mixed casing: 'r' sorts before 'z' when case is ignored.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.ErscheinungsBildLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.ErscheinungsBildLookup)]).Add(x));

            // If this typeof were accidentally changed to an earlier type such as
            // ErhebungsTypLookup, the Add would throw ArgumentException here. Errors in the first
            // line of a block show up as soon as the block runs, not later.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.EZGKlasseLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.EZGKlasseLookup)]).Add(x));

            // FDAFDBAuftraggeberLookup is used exactly as named, both as key and list type. Its
            // set property follows the usual rule: the same name with Set appended.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FDAFDBAuftraggeberLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.FDAFDBAuftraggeberLookup)]).Add(x));

            // FischArt is the twenty-first block. A failure inside its set leaves twenty keys
            // fully loaded plus this one, possibly holding only part of the set.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FischArt), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischArt>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FischArtSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischArt>)list[typeof(Dralatia.FDA.Common.ObjectModel.FischArt)]).Add(x));

            // The list built here for FischBioregionLookup is unrelated to the BioregionLookup
            // list registered earlier. Code that needs both must fetch two keys.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FischBioregionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischBioregionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FischBioregionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischBioregionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.FischBioregionLookup)]).Add(x));

            // FischRegionHuetLookup comes before FischRegionLookup because 'H' sorts before 'L'.
            // If this line instead registered typeof(FischRegionLookup), the next block's Add
            // would be the one to throw, with a duplicate-key ArgumentException.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FischRegionHuetLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.FischRegionHuetLookup)]).Add(x));

            // The callback's cast and typeof must both name FischRegionLookup. Mixing in
            // FischRegionHuetLookup from the block above would cast the wrong list or fail.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FischRegionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischRegionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FischRegionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FischRegionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.FischRegionLookup)]).Add(x));

            // FliessGewaesser, like AndereArt and FischArt, is an entity without the Lookup
            // suffix. It is handled with exactly the same two steps as the lookup tables.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FliessGewaesser), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FliessGewaesser>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FliessGewaesserSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FliessGewaesser>)list[typeof(Dralatia.FDA.Common.ObjectModel.FliessGewaesser)]).Add(x));

            // FliessGewaesserRouten gets its own key even though its name extends FliessGewaesser.
            // Type keys compare by type identity, not by name prefix.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FliessGewaesserRoutenSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten>)list[typeof(Dralatia.FDA.Common.ObjectModel.FliessGewaesserRouten)]).Add(x));

            // Entries are only ever added. This method never clears or replaces an existing list,
            // which is why a pre-existing key is an error rather than an overwrite.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FlussOrdnungsZahlLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.FlussOrdnungsZahlLookup)]).Add(x));

            // FWArtLookup sorts after FlussOrdnungsZahlLookup only under case-insensitive
            // comparison. An ordinal sort would move both FW blocks ahead of the Fl blocks.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FWArtLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FWArtLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FWArtLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FWArtLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.FWArtLookup)]).Add(x));

            // Because the lambda body is an expression that only calls List.Add, it returns
            // nothing and does nothing else with each FWFunktionLookup element.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.FWFunktionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FWFunktionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.FWFunktionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.FWFunktionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.FWFunktionLookup)]).Add(x));

            // The element type seen by the callback comes from ForEach's signature. The cast to
            // List<GenetEinstufungLookup> compiles only when x can be passed to that list's Add.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.GenetEinstufungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.GenetEinstufungLookup)]).Add(x));

            // By the time this block runs, twenty-nine keys are already present. The method keeps
            // no separate counter and tracks progress only through the dictionary itself.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.GeolTypologieLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.GeolTypologieLookup)]).Add(x));

            // GeschiebefuehrungLookup comes before GeschlechtLookup because "Geschi" sorts before
            // "Geschl". Inserting a type between them should keep that comparison.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.GeschiebefuehrungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.GeschiebefuehrungLookup)]).Add(x));

            // An empty GeschlechtLookupSet and a GeschlechtLookupSet whose enumeration throws
            // before its first element both leave an empty list. Only the thrown case also stops
            // every later block.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.GeschlechtLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GeschlechtLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.GeschlechtLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GeschlechtLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.GeschlechtLookup)]).Add(x));

            // Each callback allocation and dictionary lookup costs a constant amount per element,
            // so total work grows linearly with the combined size of all 80 sets.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.GewCharakterLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GewCharakterLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.GewCharakterLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.GewCharakterLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.GewCharakterLookup)]).Add(x));

            // The list instance stored under HabitattypLookup is the same one the callback appends
            // to, because the callback reads it back from the dictionary by the same key.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.HabitattypLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.HabitattypLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.HabitattypLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.HabitattypLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.HabitattypLookup)]).Add(x));

            // Callers that later need a particular type's list can index the dictionary with
            // typeof(HaeufigkeitLookup) and cast to List<HaeufigkeitLookup>, the same expression
            // the callback uses.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.HaeufigkeitLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.HaeufigkeitLookup)]).Add(x));

            // HistGefaehrdungLookup and the earlier AktGefaehrdungLookup are separate keys with
            // separate sets, even though their names differ only in the prefix.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.HistGefaehrdungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.HistGefaehrdungLookup)]).Add(x));

            // KandidatLookup is the thirty-eighth block. No block depends on a previous block
            // having held any elements.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.KandidatLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KandidatLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.KandidatLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KandidatLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.KandidatLookup)]).Add(x));

            // Data flows strictly from the context to the dictionary. The context set is only
            // enumerated, never written back to by this method.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.KathodePositionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KathodePositionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.KathodePositionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KathodePositionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.KathodePositionLookup)]).Add(x));

            // KlaeranlageLookup, like every other type here, is stored as the caller's dictionary
            // value, so the caller decides how long these lists live.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.KlaeranlageLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.KlaeranlageLookup)]).Add(x));

            // KoederLookup comes before KoppeHistorischLookup because "Koe" sorts before "Kop".
            // Keeping the order helps any search for a type by its position.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.KoederLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KoederLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.KoederLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KoederLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.KoederLookup)]).Add(x));

            // If KoppeHistorischLookupSet yields elements in a different order on another run, the
            // list order changes with it. Nothing here sorts the elements.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.KoppeHistorischLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.KoppeHistorischLookup)]).Add(x));

            // The lists hold whatever ForEach passes in, and no element properties are inspected.
            // Validation of KruemmungserosionLookup content cannot happen at this stage.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.KruemmungserosionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.KruemmungserosionLookup)]).Add(x));

            // LaichgildeFIALookup comes before LaichgildeLookup because 'F' sorts before 'L'. The
            // two names share a prefix but are different keys with different sets.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.LaichgildeFIALookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.LaichgildeFIALookup)]).Add(x));

            // Copying the previous block and forgetting to drop "FIA" from either line would
            // produce a duplicate-key ArgumentException, or a callback that fills the wrong list.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.LaichgildeLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LaichgildeLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.LaichgildeLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LaichgildeLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.LaichgildeLookup)]).Add(x));

            // LeitbildStatusLookup and StatusLookup, seventeen blocks later, are unrelated keys. A
            // name that ends the same way does not share a list.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.LeitbildStatusLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.LeitbildStatusLookup)]).Add(x));

            // After this block, forty-seven of the eighty lists exist. An exception in any later
            // set leaves exactly these plus the partly filled current one.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.LinienfuehrungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.LinienfuehrungLookup)]).Add(x));

            // The element count of the MengeVorhandenLookup list equals the number of callback
            // invocations ForEach makes for MengeVorhandenLookupSet.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.MengeVorhandenLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.MengeVorhandenLookup)]).Add(x));

            // MessStelleLookup elements are stored as the same object references the set yields.
            // Changes made to an element through the list are visible through the context as well.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.MessStelleLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MessStelleLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.MessStelleLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MessStelleLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.MessStelleLookup)]).Add(x));

            // MethodeLookup comes after MessStelleLookup and before MorphologieRestwLookup: "Mes",
            // "Met", "Mor".
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.MethodeLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MethodeLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.MethodeLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MethodeLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.MethodeLookup)]).Add(x));

            // MorphologieRestwLookup is used with its abbreviated name as it stands. The Set
            // property is MorphologieRestwLookupSet, following the same rule as every other block.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.MorphologieRestwLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.MorphologieRestwLookup)]).Add(x));

            // Re-entrancy is not guarded. A callback that caused LoadData to be called again with
            // the same dictionary would fail on the duplicate AbflussregimeLookup key.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.NahrungsgildeLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.NahrungsgildeLookup)]).Add(x));

            // NetzTypLookup is the fifty-third key. The method's outcome is the same regardless of
            // how many elements the previous fifty-two sets held.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.NetzTypLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.NetzTypLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.NetzTypLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.NetzTypLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.NetzTypLookup)]).Add(x));

            // OekoRegionLookup gets its own key, separate from BioregionLookup and
            // FischBioregionLookup. Each of the three region-like types keeps an independent list.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.OekoRegionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.OekoRegionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.OekoRegionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.OekoRegionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.OekoRegionLookup)]).Add(x));

            // PegelFlusspositionLookup comes before PegelTypLookup because 'F' sorts before 'T'.
            // Both are read from their own sets.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.PegelFlusspositionLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.PegelFlusspositionLookup)]).Add(x));

            // An unhandled exception from PegelTypLookupSet would leave PegelTypLookup registered
            // but no later key, from ReifegradLookup onward, in the dictionary.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.PegelTypLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.PegelTypLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.PegelTypLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.PegelTypLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.PegelTypLookup)]).Add(x));

            // The ReifegradLookup list is filled entirely within this one ForEach call. Once the
            // call returns, the method never touches that list again.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.ReifegradLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ReifegradLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.ReifegradLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ReifegradLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.ReifegradLookup)]).Add(x));

            // ReuseAusrichtungLookup and ReusenTypLookup differ only after "Reuse". A typo
            // swapping the two in the cast would cast one type's list to the other's List<T> and
            // fail at the first element.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.ReuseAusrichtungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.ReuseAusrichtungLookup)]).Add(x));

            // ReusenTypLookup is read from ReusenTypLookupSet, with the "n" kept in both names.
            // The block relies on the type and property names matching exactly.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.ReusenTypLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ReusenTypLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.ReusenTypLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ReusenTypLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.ReusenTypLookup)]).Add(x));

            // RichtungLookup and the later ReuseAusrichtungLookup are separate keys, despite the
            // shared word fragment.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.RichtungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.RichtungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.RichtungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.RichtungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.RichtungLookup)]).Add(x));

            // RisikoLookup is the sixty-first block. A dictionary with sixty-one keys after an
            // exception indicates that the failure happened while this set was being read.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.RisikoLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.RisikoLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.RisikoLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.RisikoLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.RisikoLookup)]).Add(x));

            // SeiteLookup and the later UferseiteLookupLookup are distinct Type keys. Their names
            // overlap but their lists do not.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.SeiteLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.SeiteLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.SeiteLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.SeiteLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.SeiteLookup)]).Add(x));

            // Nothing here depends on SohlenverbauLookupSet being non-null beyond ForEach's own
            // handling of it. Whether a null set throws is decided by ForEach, not by this block.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.SohlenverbauLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.SohlenverbauLookup)]).Add(x));

            // StaatLookup comes before StatusLookup because "Staa" sorts before "Stat". Both are
            // single lookup lists with no relation between them in this method.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.StaatLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StaatLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.StaatLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StaatLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.StaatLookup)]).Add(x));

            // This StatusLookup list is separate from LeitbildStatusLookup. Code that looks up
            // statuses must pick the right key.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.StatusLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StatusLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.StatusLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StatusLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.StatusLookup)]).Add(x));

            // StelleArtLookup comes after StatusLookup and before the Stroemungs types: "Sta",
            // "Ste", "Str".
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.StelleArtLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StelleArtLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.StelleArtLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StelleArtLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.StelleArtLookup)]).Add(x));

            // StroemungsGeschwLookup comes before StroemungsgildeLookup only when case is ignored
            // ('G' and 'g' compare equal, then 'e' before 'i'). Any new Stroemungs type should
            // follow the same comparison.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.StroemungsGeschwLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.StroemungsGeschwLookup)]).Add(x));

            // StroemungsgildeLookup, like NahrungsgildeLookup and LaichgildeLookup, is its own
            // key. The shared "gilde" part has no meaning to the dictionary.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.StroemungsgildeLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.StroemungsgildeLookup)]).Add(x));

            // StromartLookup comes after the Stroemungs blocks because "Stroe" sorts before
            // "Strom".
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.StromartLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StromartLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.StromartLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StromartLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.StromartLookup)]).Add(x));

            // StrukturgueteLookup comes after StromartLookup because 'o' sorts before 'u'.
            // WasserGueteLookup, further down, is a separate key.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.StrukturgueteLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.StrukturgueteLookup)]).Add(x));

            // ToleranzLookup is the seventy-first block. Nine more keys follow before the method
            // returns.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.ToleranzLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ToleranzLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.ToleranzLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.ToleranzLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.ToleranzLookup)]).Add(x));

            // The TruebungLookup list receives whatever elements the set yields, including none.
            // An empty list here is a valid result.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.TruebungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.TruebungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.TruebungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.TruebungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.TruebungLookup)]).Add(x));

            // UferBestockungLookup comes before UferseiteLookupLookup because, ignoring case, 'b'
            // sorts before 's'.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.UferBestockungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.UferBestockungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.UferBestockungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.UferBestockungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.UferBestockungLookup)]).Add(x));

            // UferseiteLookupLookup is used exactly as named, doubled suffix included, in the key,
            // the list type, the cast and the Set property UferseiteLookupLookupSet.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.UferseiteLookupLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.UferseiteLookupLookup)]).Add(x));

            // UferVerbLateralLookup comes after UferseiteLookupLookup only under case-insensitive
            // comparison, because 's' sorts before 'v'.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.UferVerbLateralLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.UferVerbLateralLookup)]).Add(x));

            // WanderhindernisTypLookup is filled like every other type. The method gives no type
            // special treatment, whether it is a lookup or an entity.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.WanderhindernisTypLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.WanderhindernisTypLookup)]).Add(x));

            // WasserFuehrungLookup, WasserGueteLookup and WassertiefeLookup sort as F, G, t with
            // case ignored. All three are separate keys.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.WasserFuehrungLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.WasserFuehrungLookup)]).Add(x));

            // The WasserGueteLookup list is unrelated to StrukturgueteLookup. Each block reads
            // only its own set.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.WasserGueteLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WasserGueteLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.WasserGueteLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WasserGueteLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.WasserGueteLookup)]).Add(x));

            // WassertiefeLookup is the seventy-ninth key. Reaching the next block means every
            // earlier set was enumerated without an exception escaping.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.WassertiefeLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WassertiefeLookup>());
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.WassertiefeLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WassertiefeLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.WassertiefeLookup)]).Add(x));

            // WissFamilieLookup is the last of the 80 blocks. Once its set has been walked, the
            // method returns, with the dictionary holding one filled List<T> per type listed above
            // in addition to any keys it had before.
            list.Add(typeof(Dralatia.FDA.Common.ObjectModel.WissFamilieLookup), new System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WissFamilieLookup>());
            // When this final ForEach returns normally, LoadData has finished. There is no
            // post-processing, sorting or validation of the lists afterwards.
            Dralatia.FDA.Common.ObjectModel.Operations.ForEach(serviceContext.WissFamilieLookupSet, x => ((System.Collections.Generic.List<Dralatia.FDA.Common.ObjectModel.WissFamilieLookup>)list[typeof(Dralatia.FDA.Common.ObjectModel.WissFamilieLookup)]).Add(x));
        }
        #endregion Private Methods
    }
}
