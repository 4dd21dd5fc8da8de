using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI;
using Xunit;

namespace Dralatia.FDA.Client.DataPool.Tests;

public class DataPoolFileTests
{
    /// <summary>
    /// Reads the shipped data pool as DataPoolService does and fills a document's context from it
    /// as FillContext does; the context then holds the rows the documents look up.
    /// </summary>
    [Fact]
    public void ShippedDataPoolHoldsTheRowsTheDocumentsNeed()
    {
        var pool = new XmlContext();
        using (var stream = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "data", "data.FTmpX")))
        {
            pool.ReadDataPool(stream);
        }
        var context = new XmlContext();
        context.CloneFromContext(pool);

        // BefischungDocument creates the habitat of a whole or a partial survey.
        Assert.Single(context.HabitattypLookupSet, x => x.Code == 230);
        Assert.Single(context.HabitattypLookupSet, x => x.Code == 240);
        // Every method code that Befischung.GetMethode maps, and every catchment class the Strecke screen picks.
        Assert.Equal(Enumerable.Range(0, 16), context.MethodeLookupSet.Select(x => (int)x.Code).OrderBy(x => x));
        Assert.Equal(Enumerable.Range(1, 6), context.EZGKlasseLookupSet.Select(x => (int)x.Code).OrderBy(x => x));
        Assert.All(context.FischArtSet, x => Assert.NotNull(x.WissFamilie));
        Assert.NotEmpty(context.FischArtSet);
        Assert.NotEmpty(context.GeschlechtLookupSet);
        Assert.NotEmpty(context.StatusLookupSet);
        Assert.NotEmpty(context.FliessGewaesserSet);
    }
}
