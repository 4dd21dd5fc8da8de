using System.ComponentModel;
using System.Reflection;
using Xunit;

namespace Dralatia.FDA.Common.ObjectModel.Tests;

public class ObjectModelTests
{
    // Adding to a parent's collection, reassigning the parent and removing keep both ends and the foreign key in step.
    [Fact]
    public void CollectionAndParentFixupsUpdateBothEndsAndTheKey()
    {
        var first = new AufnahmeInfo { IdAufnahme = 5 };
        var second = new AufnahmeInfo { IdAufnahme = 7 };
        var habitat = new Habitat();

        first.HabitatSet.Add(habitat);
        Assert.Same(first, habitat.AufnahmeInfo);
        Assert.Equal(5, habitat.IdAufnahme);

        habitat.AufnahmeInfo = second;
        Assert.DoesNotContain(habitat, first.HabitatSet);
        Assert.Single(second.HabitatSet, habitat);
        Assert.Equal(7, habitat.IdAufnahme);

        second.HabitatSet.Remove(habitat);
        Assert.Null(habitat.AufnahmeInfo);
        Assert.Empty(second.HabitatSet);
    }

    // ReplaceValues copies the simple values and points lookups at the context's instance with the same key;
    // a source of another declared type, or a lookup the context lacks, is refused.
    [Fact]
    public void ReplaceValuesTakesValuesAndFindsLookupsInTheNewContext()
    {
        var contextLookup = new HabitattypLookup { Code = 230, TextDE = "Gesamt" };
        var context = LookupContext.Create(contextLookup);
        var source = new Habitat { ErgaenzendeBez = "Kolk", Habitattyp = new HabitattypLookup { Code = 230 } };
        var target = new Habitat { ErgaenzendeBez = "alt" };

        target.ReplaceValues(context, source);

        Assert.Equal("Kolk", target.ErgaenzendeBez);
        Assert.Equal(230, target.IdHabitattyp);
        Assert.Same(contextLookup, target.Habitattyp);
        Assert.Throws<ArgumentOutOfRangeException>(() => target.ReplaceValues<EntityBase>(context, source));
        source.Habitattyp = new HabitattypLookup { Code = 240 };
        Assert.Throws<InvalidOperationException>(() => target.ReplaceValues(context, source));
    }

    // CancelEdit restores the entity and its identifying children, EndEdit keeps the edits; levels nest.
    // The entities are unsaved (Added): a child there before BeginEdit is kept, a replaced or removed one closes its level.
    // Without a context, a child deleted during the edit comes back on CancelEdit.
    [Fact]
    public void CancelEditRestoresAndEndEditKeepsNestedEdits()
    {
        var removed = new List<EntityBase>();
        var provider = RecordingProvider.Create(removed);
        var aufnahme = new AufnahmeInfo { DataProvider = provider, IdAufnahme = 1, Probennummer = "P1" };
        var habitat = new Habitat { DataProvider = provider, ErgaenzendeBez = "Kolk" };
        var oekomorphologie = new Oekomporphologie { DataProvider = provider, Bemerkung = "alt" };
        aufnahme.HabitatSet.Add(habitat);
        aufnahme.Oekomporphologie = oekomorphologie;

        aufnahme.BeginEdit();
        aufnahme.Probennummer = "P2";
        habitat.ErgaenzendeBez = "Furt";
        aufnahme.CancelEdit();
        Assert.Equal("P1", aufnahme.Probennummer);
        Assert.Contains(habitat, aufnahme.HabitatSet);
        Assert.Equal("Kolk", habitat.ErgaenzendeBez);
        Assert.False(aufnahme.IsInEditMode);
        Assert.False(habitat.IsInEditMode);
        Assert.Empty(removed);

        aufnahme.BeginEdit();
        oekomorphologie.Bemerkung = "neu";
        var replacement = new Oekomporphologie { DataProvider = provider };
        aufnahme.Oekomporphologie = replacement;
        aufnahme.CancelEdit();
        Assert.Same(oekomorphologie, aufnahme.Oekomporphologie);
        Assert.Equal("alt", oekomorphologie.Bemerkung);
        Assert.False(oekomorphologie.IsInEditMode);
        Assert.Single(removed, replacement);

        aufnahme.BeginEdit();
        aufnahme.Probennummer = "P3";
        aufnahme.BeginEdit();
        habitat.ErgaenzendeBez = "Rinner";
        aufnahme.CancelEdit();
        Assert.True(aufnahme.IsInEditMode);
        Assert.Equal("P3", aufnahme.Probennummer);
        Assert.Equal("Kolk", habitat.ErgaenzendeBez);
        aufnahme.EndEdit();
        Assert.False(aufnahme.IsInEditMode);
        Assert.False(habitat.IsInEditMode);
        Assert.Equal("P3", aufnahme.Probennummer);

        aufnahme.BeginEdit();
        aufnahme.Oekomporphologie = new Oekomporphologie { DataProvider = provider };
        aufnahme.HabitatSet.Remove(habitat);
        aufnahme.EndEdit();
        Assert.False(oekomorphologie.IsInEditMode);
        Assert.False(habitat.IsInEditMode);

        var detached = new AufnahmeInfo();
        var detachedHabitat = new Habitat();
        detached.HabitatSet.Add(detachedHabitat);
        detached.BeginEdit();
        detachedHabitat.Delete();
        detached.CancelEdit();
        Assert.Contains(detachedHabitat, detached.HabitatSet);
    }

    // The tracer reports a value change below the root, an added child, then follows that child, until stopped.
    [Fact]
    public void ModifiedTracerReportsChangesBelowTheRootAndFollowsAddedChildren()
    {
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1 };
        var habitat = new Habitat();
        aufnahme.HabitatSet.Add(habitat);
        var values = new List<ValueChangedEventArgs>();
        var navigations = new List<NavigationPropertyChangedEventArgs>();
        var tracer = new ModifiedTracer(null, aufnahme);
        tracer.ValueChanged += (s, e) => values.Add(e);
        tracer.NavigationPropertyChanged += (s, e) => navigations.Add(e);

        habitat.ErgaenzendeBez = "Kolk";
        Assert.Single(values, e => e.EntityBase == habitat && e.PropertyChangedEventArgs.PropertyName == nameof(Habitat.ErgaenzendeBez));

        var befischung = new Befischung();
        habitat.BefischungSet.Add(befischung);
        Assert.Single(navigations, e => e.EntityBase == habitat);

        befischung.Bemerkung = "neu";
        Assert.Contains(values, e => e.EntityBase == befischung && e.PropertyChangedEventArgs.PropertyName == nameof(Befischung.Bemerkung));

        tracer.StopTracing();
        values.Clear();
        befischung.Bemerkung = "später";
        habitat.ErgaenzendeBez = "Furt";
        Assert.Empty(values);
    }

    // A grid row that begins and cancels or ends an edit leaves the document unmodified; a change made in the edit marks it.
    [Fact]
    public void ModifiedTracerTakesNoEditModeChangeForAnEdit()
    {
        var strecke = new StreckeInfo();
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1 };
        var habitat = new Habitat();
        strecke.AufnahmeInfoSet.Add(aufnahme);
        aufnahme.HabitatSet.Add(habitat);
        var isModified = false;
        new ModifiedTracer(null, strecke).ValueChanged += (s, e) => isModified = true;

        habitat.BeginEdit();
        habitat.CancelEdit();
        habitat.BeginEdit();
        habitat.EndEdit();
        Assert.False(isModified);

        habitat.BeginEdit();
        habitat.ErgaenzendeBez = "Kolk";
        habitat.EndEdit();
        Assert.True(isModified);
    }

    // The stocking date is optional: it can be cleared, which the validator reports as missing.
    [Fact]
    public void BesatzdatenDatumCanBeCleared()
    {
        var besatz = new Besatzdaten { Datum = DateTime.Today };
        besatz.Datum = null;
        Assert.Null(besatz.Datum);
    }

    // A fish of a new grid row has its survey but no pass yet: deleting it takes it out of the survey and reaches the provider.
    [Fact]
    public void DeletingAFishWithoutAPassLeavesItsSurveyAndReachesTheProvider()
    {
        var removed = new List<EntityBase>();
        var provider = RecordingProvider.Create(removed);
        var befischung = new Befischung { DataProvider = provider };
        var fisch = new Fisch { DataProvider = provider, Befischung = befischung };

        fisch.Delete();

        Assert.DoesNotContain(fisch, befischung.FischSet);
        Assert.Single(removed, fisch);
    }

    // A context that holds only the lookup table a test needs: ReplaceValues finds "<Type>Set" by reflection.
    public class LookupContext : DispatchProxy
    {
        private HabitattypLookup[] m_lookups;

        public static IContext Create(params HabitattypLookup[] lookups)
        {
            var context = DispatchProxy.Create<IContext, LookupContext>();
            ((LookupContext)(object)context).m_lookups = lookups;
            return context;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args) =>
            targetMethod.Name == "get_HabitattypLookupSet" ? m_lookups.AsQueryable() : throw new NotSupportedException(targetMethod.Name);
    }

    // A provider of new entities that records what is removed from it.
    public class RecordingProvider : DispatchProxy
    {
        private List<EntityBase> m_removed;

        public static IDataProvider Create(List<EntityBase> removed)
        {
            var provider = DispatchProxy.Create<IDataProvider, RecordingProvider>();
            ((RecordingProvider)(object)provider).m_removed = removed;
            return provider;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            if (targetMethod.Name == nameof(IDataProvider.RemoveEntity))
                m_removed.Add((EntityBase)args[0]);
            return targetMethod.Name == nameof(IDataProvider.GetObjectState) ? ObjectState.Added
                : targetMethod.ReturnType == typeof(bool) ? false : null;
        }
    }
}
