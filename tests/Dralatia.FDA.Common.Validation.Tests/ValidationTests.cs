/*
 * Runs the stream validators on small surveys and checks the level, columns and message key of
 * each result. The results come from a single validator table, a Strecke validator that walks down
 * to the survey, or the data grid validation. Most tests start from Survey and change one detail,
 * so changing Survey shifts the expected results of several tests. The last two tests build
 * FDAFDBStatusValidator with a list of status lookups and a status history, and check one refused
 * transition and two accepted ones.
 */
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI;
using Xunit;

namespace Dralatia.FDA.Common.Validation.Tests;

public class ValidationTests
{
    // Returns the key, so that the tests see which message a rule reads.
    private class Keys : ILocalizationProvider
    {
        public string GetString(string keyName) => keyName;
    }

    /// <summary>
    /// Keys has no state, so all the tests share one instance, and each result text is the rule's
    /// key.
    /// </summary>
    private static readonly ILocalizationProvider Provider = new Keys();

    // A small electrofishing survey of the whole stretch (habitat 230) in an XmlContext, built as BefischungDocument does:
    // Strecke, one Aufnahme, one Befischung, one pass, one fish. It holds the minimal qualitative data; the water
    // temperature, among others, is left out.
    private static Befischung Survey()
    {
        // The habitat type lookup is added to the context first. The habitat below can then take
        // the context's own instance from HabitattypLookupSet rather than a new object.
        var context = new XmlContext();
        context.Add(new HabitattypLookup { Code = 230 });
        var strecke = new StreckeInfo { StreckenName = "Testbach", Laenge = 150, FlusskmMitte = 1.5f };
        strecke.StreckePosition = new StreckePosition { XMitte = 14.3, YMitte = 47.8 };
        strecke.StreckeDetail = new StreckeDetail { IdStaat = "AT", IdBundesland = "OOE" };
        strecke.StreckeSee = new StreckeSee();
        var kontakt = new Kontakt { Nachname = "Huber" };
        var aufnahme = new AufnahmeInfo { StreckeInfo = strecke, Urheber = kontakt };
        aufnahme.AufnahmePersonen = new AufnahmePersonen { ProjektBearbeiter = kontakt, Auftraggeber = kontakt };
        aufnahme.AufnahmeDetails = new AufnahmeDetails { WeitergabeFDB = true, AktBreite = 6, BenetzteBreite = 5, TransferAG = DateTime.Today };
        aufnahme.AufnahmeChemie = new AufnahmeChemie();
        var habitat = new Habitat { Gewichtung = 100, Habitattyp = context.HabitattypLookupSet.Single(x => x.Code == 230), AufnahmeInfo = aufnahme };
        // ValidatesOneEntityThroughItsTable lowers StrBreite to 4 and expects a Warning on
        // Befischung.StrBreite.
        var befischung = new Befischung { Durchgaenge = 1, StrLaenge = 100, StrBreite = 5, Habitat = habitat };
        befischung.EBefischungDetails = new EBefischungDetails { Anodenring = true };
        var durchgang = new Durchgang { DGNr = 1, Befischung = befischung };
        // The fish is not kept in a variable. Setting its Durchgang and its Befischung puts it
        // into the pass's FischSet, which is where the later tests fetch it with
        // DurchgangSet.Single().FischSet.Single().
        new Fisch { ArtCode = "BF", Anzahl = 1, Laenge = 20, Durchgang = durchgang, Befischung = befischung };
        context.Add(strecke);
        return befischung;
    }

    [Fact]
    public void ValidatesTheWholeSurveyFromTheStrecke()
    {
        var aufnahme = Survey().Habitat.AufnahmeInfo;
        var validator = new StreamValidatorStrecke(Provider);

        // In MinQualitativDaten mode the minimal survey may yield warnings but no Error.
        Assert.DoesNotContain(validator.Validate(aufnahme.StreckeInfo, true, CheckModeKind.MinQualitativDaten, CheckBefischungType.Gesamt), r => r.Level == CheckLevel.Error);

        var results = validator.Validate(aufnahme.StreckeInfo, true, CheckModeKind.Alles, CheckBefischungType.Gesamt);
        // In Alles mode exactly one result names the water temperature column. It is reported
        // against the survey and by the StreamValidatorAufnahme table, although validation started
        // at the Strecke.
        var missing = Assert.Single(results, r => r.Entity == aufnahme && r.Columns.SequenceEqual(["Aufnahme.WasserTemp"]));
        Assert.Equal(CheckLevel.Error, missing.Level);
        Assert.Equal("StreamValidatorAufnahme_Wassertemperaturisterforderlich", missing.Text);
        Assert.IsType<StreamValidatorAufnahme>(missing.Table);
    }

    [Fact]
    public void ValidatesOneEntityThroughItsTable()
    {
        var befischung = Survey();
        // Kolk 50 plus Furt 30 with Rinner unset gives one Error that names all three habitat
        // columns.
        befischung.HabitatKolk = 50;
        befischung.HabitatFurt = 30;
        befischung.StrBreite = 4;
        IValidationTable table = new StreamValidatorBefischung(Provider);

        var results = table.Validate(befischung, false, CheckModeKind.MinQualitativDaten, CheckBefischungType.Gesamt);

        // The order is asserted as well: the StrBreite warning comes before the habitat error.
        Assert.Equal(["Warning Befischung.StrBreite", "Error Befischung.HabitatKolk,Befischung.HabitatFurt,Befischung.HabitatRinner"],
            results.Select(r => $"{r.Level} {string.Join(",", r.Columns)}"));
        IValidationTable details = new StreamValidatorEBefischungDetails(Provider);
        var warning = Assert.Single(details.Validate(befischung.EBefischungDetails, false, CheckModeKind.MinQualitativDaten, CheckBefischungType.Gesamt));
        Assert.Equal((CheckLevel.Warning, "EBefischungDetails.Absperrung"), (warning.Level, warning.Columns.Single()));
        // The Absperrung warning appears for CheckBefischungType.Gesamt but not for Streifen, so
        // this check depends on the fishing type.
        Assert.Empty(details.Validate(befischung.EBefischungDetails, false, CheckModeKind.MinQualitativDaten, CheckBefischungType.Streifen));
    }

    [Fact]
    public void ValidatesTheBefischungForTheDataGrid()
    {
        var befischung = Survey();
        befischung.Durchgaenge = 0;
        var validator = new StreamValidatorBefischung(Provider);

        // With Durchgaenge 0 the grid validation reports only the message that at least one pass
        // is required.
        Assert.Equal(["StreamValidatorBefischung_JedeBefischungmussmindestenseinenDurchgangbesitzen"], validator.ValidateForDataGrid(befischung, false, CheckModeKind.MinQualitativDaten).Select(r => r.Text));
        befischung.FangNull = true;
        // With FangNull set while a fish exists, only the null-catch message is reported, and the
        // pass message from the previous check no longer appears.
        Assert.Equal(["StreamValidatorBefischung_NullfangnichtmoeglichwenngleichzeitigFischdatenvorhandensind"], validator.ValidateForDataGrid(befischung, false, CheckModeKind.MinQualitativDaten).Select(r => r.Text));
    }

    // Pins existing behaviour: the rule provider lets a row with only a Warning or an Information stay valid.
    [Fact]
    public void WarnsAboutALongFishAndInformsAboutAnEmptyHabitat()
    {
        var befischung = Survey();
        var fisch = befischung.DurchgangSet.Single().FischSet.Single();
        // A length of 95 gives exactly one result, and it is a Warning.
        fisch.Laenge = 95;
        // This second habitat on the same survey uses a code 240 lookup created here rather than
        // taken from the context. It yields a single Information result.
        var habitat = new Habitat { Habitattyp = new HabitattypLookup { Code = 240 }, AufnahmeInfo = befischung.Habitat.AufnahmeInfo };

        IValidationTable fische = new StreamValidatorFische(Provider), habitate = new StreamValidatorHabitattyp(Provider);
        Assert.Equal([CheckLevel.Warning], fische.Validate(fisch, false, CheckModeKind.MinQualitativDaten, CheckBefischungType.Gesamt).Select(r => r.Level));
        Assert.Equal([CheckLevel.Information], habitate.Validate(habitat, false, CheckModeKind.MinQualitativDaten, CheckBefischungType.Gesamt).Select(r => r.Level));
    }

    [Fact]
    public void ACompleteSchnorchelnRunNeedsNoDetailsButFangW()
    {
        var befischung = Survey();
        // This switches the run to snorkelling and drops the electrofishing details. It sets
        // habitat shares of 20 + 30 + 50 and a structure quality, and after that the run passes
        // Alles mode with no results.
        befischung.SetMethode(Befischungsmethode.Schnorcheln, [new MethodeLookup { Code = 13 }]);
        befischung.EBefischungDetails = null;
        (befischung.HabitatKolk, befischung.HabitatFurt, befischung.HabitatRinner) = (20, 30, 50);
        befischung.Strukturguete = new StrukturgueteLookup { Code = 1 };
        var fisch = befischung.DurchgangSet.Single().FischSet.Single();
        IValidationTable befischungen = new StreamValidatorBefischung(Provider), fische = new StreamValidatorFische(Provider);

        Assert.Empty(befischungen.Validate(befischung, false, CheckModeKind.Alles, CheckBefischungType.Gesamt));
        // The fish still needs FangW, and setting it to 0.5 clears the last result.
        Assert.Equal(["Fische.FangW"], fische.Validate(fisch, false, CheckModeKind.Alles, CheckBefischungType.Gesamt).Select(r => r.Columns.Single()));
        fisch.FangW = 0.5f;
        Assert.Empty(fische.Validate(fisch, false, CheckModeKind.Alles, CheckBefischungType.Gesamt));
    }

    [Fact]
    public void DetailsWithinTheRulesAreValid()
    {
        // A fish whose stomach was not examined, and a line that lost every hook.
        IValidationTable fischDetails = new StreamValidatorFischDetails(Provider), andereMethoden = new StreamValidatorAndereMethodenDetails(Provider);

        // A FischDetails with all default values passes Alles mode.
        Assert.Empty(fischDetails.Validate(new FischDetails(), false, CheckModeKind.Alles, CheckBefischungType.Gesamt));
        // An AndereMethodenDetails in which VorfAbgerissen equals Hakenzahl, 50 of 50, yields no
        // result.
        Assert.Empty(andereMethoden.Validate(new AndereMethodenDetails { Hakenzahl = 50, VorfAbgerissen = 50 }, false, CheckModeKind.MinQualitativDaten, CheckBefischungType.Gesamt));
    }

    [Fact]
    public void ValidatesManagementData()
    {
        var besatz = new Besatzdaten { ArtCode = "BF", Laenge = 12 };
        var results = new StreamValidatorBesatzdaten(Provider).Validate(besatz, false, CheckModeKind.Alles, CheckBefischungType.Unknown);
        // A stocking row with only a species and a length yields two results: first Datum, then
        // Anzahl.
        Assert.Equal(["Besatzdaten.Datum", "Besatzdaten.Anzahl"], results.Select(r => r.Columns.Single()));

        var kontakte = new StreamValidatorKontakte(Provider);
        var kontakt = new Kontakt { Nachname = "Huber", Email1 = "huber@mail" };
        // GetError checks one property by name. It returns the message key when the value is
        // rejected and null when it is accepted.
        Assert.Equal("StreamValidatorKontakte_KeinegueltigeEmailAdresse", kontakte.GetError(kontakt, "Email1"));
        Assert.Null(kontakte.GetError(kontakt, "Nachname"));
    }

    [Fact]
    public void SetsOnlyAllowedTransferStates()
    {
        var aufnahme = new AufnahmeInfo();
        StatusLookup neu = new() { Code = 1 }, pruefen = new() { Code = 3 }, plausibel = new() { Code = 4 };
        var states = new List<StatusFDAFDB>();

        // With an empty history, setting neu returns a new StatusFDAFDB, reports modified as true
        // and adds the entry to the survey's StatusFDAFDBSet.
        var first = new FDAFDBStatusValidator(aufnahme, [neu, pruefen, plausibel], states).SetState(neu, null, "neu", out var modified);
        Assert.True(modified);
        Assert.Same(neu, first.Status);
        Assert.Contains(first, aufnahme.StatusFDAFDBSet);

        states.Add(new StatusFDAFDB { Status = pruefen, Aufnahme = aufnahme, Abgeschlossen = true, Timestamp = DateTime.Now });
        // The validator is built again so that it reads the updated history. After a closed
        // pruefen entry, a jump to plausibel throws FDAFDBStatusValidatorException.
        Assert.Throws<FDAFDBStatusValidatorException>(() => new FDAFDBStatusValidator(aufnahme, [neu, pruefen, plausibel], states).SetState(plausibel, null, null, out _));
    }

    [Fact]
    public void AktualisiertMayFollowNeu()
    {
        var aufnahme = Survey().Habitat.AufnahmeInfo;
        // This survey is the full one from Survey, with an FDAFDBAuftraggeber lookup added.
        aufnahme.AufnahmeDetails.FDAFDBAuftraggeber = new FDAFDBAuftraggeberLookup { Code = 1 };
        StatusLookup neu = new() { Code = 1 }, aktualisiert = new() { Code = 11 };
        var states = new List<StatusFDAFDB> { new() { Status = neu, Aufnahme = aufnahme, Abgeschlossen = true, Timestamp = DateTime.Now } };

        // From a closed neu entry the validator accepts aktualisiert and returns the new entry
        // holding that lookup.
        var next = new FDAFDBStatusValidator(aufnahme, [neu, aktualisiert], states).SetState(aktualisiert, null, null, out _);

        Assert.Same(aktualisiert, next.Status);
    }
}
