using System.Globalization;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Common.XmlAPI;
using Xunit;

namespace Dralatia.FDA.Client.DataPool.Tests;

public class DataPoolFileTests
{
    private class Keys : ILocalizationProvider
    {
        public string GetString(string keyName) => keyName;
    }

    // Reads the shipped data pool as DataPoolService does.
    private static XmlContext ShippedPool()
    {
        var pool = new XmlContext();
        using var stream = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "data", "data.FTmpX"));
        pool.ReadDataPool(stream);
        return pool;
    }

    /// <summary>
    /// Reads the shipped data pool as DataPoolService does and fills a document's context from it
    /// as FillContext does; the context then holds the rows the documents look up.
    /// </summary>
    [Fact]
    public void ShippedDataPoolHoldsTheRowsTheDocumentsNeed()
    {
        var context = new XmlContext();
        context.CloneFromContext(ShippedPool());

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
        // The net, trap and long-line screens offer these, and their validators require them.
        Assert.All(new IEnumerable<object>[] { context.NetzTypLookupSet, context.ReusenTypLookupSet, context.ReuseAusrichtungLookupSet, context.SeiteLookupSet, context.KathodePositionLookupSet }, Assert.NotEmpty);
    }

    /// <summary>
    /// Every lookup row of the shipped pool that has a German text has an English one, so its Text, which the
    /// screens list, is not blank under an English UI culture.
    /// </summary>
    [Fact]
    public void EveryLookupRowOfTheShippedPoolHasAnEnglishText()
    {
        var pool = ShippedPool();
        var culture = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en");
        try
        {
            var blank = from set in pool.GetType().GetProperties()
                        where set.Name.EndsWith("LookupSet")
                        from row in (IEnumerable<object>)set.GetValue(pool)
                        let type = row.GetType()
                        where !string.IsNullOrEmpty(type.GetProperty("TextDE")?.GetValue(row) as string)
                        where string.IsNullOrEmpty(type.GetProperty("TextEN")?.GetValue(row) as string) || string.IsNullOrEmpty(type.GetProperty("Text")?.GetValue(row) as string)
                        select $"{type.Name} {type.GetProperty("Code")?.GetValue(row)}";
            Assert.Empty(blank);
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    /// <summary>
    /// An electrofishing survey of the whole stretch, entered as BefischungDocument and the Befischung screens build it
    /// in a context filled from the shipped pool, with every field filled that the full check asks for.
    /// </summary>
    [Fact]
    public void ACompleteSurveyFromTheShippedPoolPassesTheFullCheck()
    {
        var context = new XmlContext();
        context.CloneFromContext(ShippedPool());
        T First<T>(IQueryable<T> set) => set.FirstOrDefault();
        var strecke = new StreckeInfo { StreckenName = "Au", Laenge = 150, FlusskmMitte = 1.5f, Bemerkung = "Furt", Detailwasserkoerper = 1,
            FliessGewaesser = First(context.FliessGewaesserSet), Geschiebefuehrung = First(context.GeschiebefuehrungLookupSet), GewCharakter = First(context.GewCharakterLookupSet) };
        strecke.StreckeDetail = new StreckeDetail { Staat = First(context.StaatLookupSet), Bundesland = First(context.BundeslandLookupSet), EZGGroesse = 50,
            EZGKlasse = context.EZGKlasseLookupSet.Single(x => x.Code == 5), Seehoehe = 500, Gefaelle = 5, DistQuelle = 10, Kategorie = "A",
            GeolTypologie = First(context.GeolTypologieLookupSet), FischRegionHuet = context.FischRegionHuetLookupSet.Single(x => x.Code == 30),
            AktBelastungscharakter = First(context.AktBelastungscharakterLookupSet), Abflussregime = First(context.AbflussregimeLookupSet),
            AktStreckencharakter = First(context.AktStreckencharakterLookupSet) };
        strecke.StreckePosition = new StreckePosition { XMitte = 14.3, YMitte = 47.8 };
        strecke.StreckeSee = new StreckeSee { SeeFlussauf = false, SeeFlussab = false };
        strecke.HydrografieAktuell = new Hydrografie { StreckeInfo = strecke };
        var kontakt = new Kontakt { Nachname = "Huber" };
        var aufnahme = new AufnahmeInfo { Datum = DateTime.Today, StreckeInfo = strecke, Urheber = kontakt, ErhebungsTyp = First(context.ErhebungsTypLookupSet) };
        aufnahme.AufnahmePersonen = new AufnahmePersonen { ProjektBearbeiter = kontakt, Auftraggeber = kontakt };
        aufnahme.AufnahmeDetails = new AufnahmeDetails { WeitergabeFDB = true, AktBreite = 6, BenetzteBreite = 5, TransferAG = DateTime.Today, Sichttiefe = 1,
            MittlWassertiefe = First(context.WassertiefeLookupSet), MaxWassertiefe = First(context.WassertiefeLookupSet), WasserFuehrung = First(context.WasserFuehrungLookupSet),
            ErhebungsGrund = First(context.ErhebungsGrundLookupSet), Befischbarkeit = First(context.BefischbarkeitLookupSet), Bemerkung = "klar", SchaetzungZustand = 2,
            FDAFDBAuftraggeber = First(context.FDAFDBAuftraggeberLookupSet) };
        aufnahme.AufnahmeChemie = new AufnahmeChemie { WasserTemperatur = 12, Leitfaehigkeit = 300 };
        var habitat = new Habitat { Gewichtung = 100, Habitattyp = context.HabitattypLookupSet.Single(x => x.Code == 230), AufnahmeInfo = aufnahme };
        var befischung = new Befischung { Habitat = habitat, Durchgaenge = 1, Streifen = 1, StrLaenge = 100, StrBreite = 5, HabitatKolk = 20, HabitatFurt = 30, HabitatRinner = 50, Strukturguete = First(context.StrukturgueteLookupSet) };
        befischung.SetMethode(Befischungsmethode.EBefischung, context.MethodeLookupSet);
        new EBefischungDetails { Befischung = befischung, Anodenring = true, AnzahlPole = 1, Beprobungsart = First(context.BeprobungsartLookupSet),
            Stromart = First(context.StromartLookupSet), Leistung = 5, Stromstaerke = 10, Spannung = 300, Ausgangsspannung = 300 };
        var durchgang = new Durchgang { DGNr = 1, Befischung = befischung };
        new Fisch { ArtCode = "BF", Anzahl = 1, Laenge = 20, FangW = 0.5f, Durchgang = durchgang, Befischung = befischung };
        context.Add(strecke);

        var results = new StreamValidatorStrecke(new Keys()).Validate(strecke, true, CheckModeKind.Alles, CheckBefischungType.Gesamt);

        Assert.Empty(results.Where(r => r.Level == CheckLevel.Error).Select(r => string.Join(",", r.Columns)));
        // Ready for the FDB: the transfer state that follows PLAUSIBEL needs the FDB client (FDAFDBAuftraggeber).
        var plausibel = new StatusFDAFDB { Status = context.StatusLookupSet.Single(x => x.Code == 4), Aufnahme = aufnahme, Abgeschlossen = true, Timestamp = DateTime.Now };
        var aktualisiert = context.StatusLookupSet.Single(x => x.Code == 11);
        Assert.Same(aktualisiert, new FDAFDBStatusValidator(aufnahme, context.StatusLookupSet.ToList(), [plausibel]).SetState(aktualisiert, null, null, out _).Status);
    }

    /// <summary>
    /// The shipped pool is written back as the program writes a data pool, and the written file is read again.
    /// </summary>
    [Fact]
    public void ShippedDataPoolIsWrittenBackAndReadAgain()
    {
        var pool = ShippedPool();
        var stream = new MemoryStream();

        pool.WriteDataPool(pool, stream);

        var read = new XmlContext();
        read.ReadDataPool(new MemoryStream(stream.ToArray()));
        Assert.Equal(pool.FliessGewaesserSet.Single().Routen.KurzRID, read.FliessGewaesserSet.Single().Routen.KurzRID);
        Assert.Equal(pool.MethodeLookupSet.Count(), read.MethodeLookupSet.Count());
        Assert.NotEmpty(read.StaatLookupSet);
    }
}
