/*
 * Checks what each diagram data class puts on a ZedGraph pane. Each test builds a small object
 * graph of survey, habitat, fishing run, pass and fish rows, or result rows attached directly to
 * the survey or the fishing run. It hands that graph to LfdData, LgrData, GaData or FavData
 * together with an FdaStrings provider. Draw then lets the class fill a pane and renders the pane
 * offscreen. The tests read the bars, points, slices, titles, axis maxima and text objects back
 * from the pane, and the expected labels are the German texts of the FDA string table.
 */
using System.Drawing;
using AvalonDemo.Localization;
using Dralatia.FDA.Common.ObjectModel;
using Xunit;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData.Tests;

// Each diagram is built as the Befischung diagram view models build it (a provider that answers from the FDA strings and
// the survey), drawn on a GraphPane under Mono, and read back from the pane.
public class DiagramDataTests
{
    // The program's LocalizationProvider hands GetString to the LocalizationService, which asks the FDA strings' FDALocalizations.
    private sealed class FdaStrings : ILocalizationProvider
    {
        /// <summary>
        /// Each FdaStrings holds its own FDALocalizations, and every title, axis label and count
        /// text asserted below is looked up through it.
        /// </summary>
        private readonly FDALocalizations m_provider = new FDALocalizations();

        public string GetString(string keyName) => m_provider.GetString(keyName);
    }

    /// <summary>
    /// These are expression-bodied properties, so each access creates a new FischArt. Fish of one
    /// species therefore share the codes and the name but not the instance.
    /// </summary>
    private static FischArt Barbe => new FischArt { ArtCode = "BA", SpeciesCode = "BA", WissName = "Barbus barbus" };
    private static FischArt Hecht => new FischArt { ArtCode = "HE", SpeciesCode = "HE", WissName = "Esox lucius" };

    /// <summary>
    /// Creates a 640x480 pane with empty titles and lets the caller fill it. It then scales and
    /// renders the pane against the Graphics of a bitmap of the same size. The bitmap and the
    /// Graphics are disposed before the filled pane is returned for inspection.
    /// </summary>
    private static GraphPane Draw(Action<GraphPane> setDiagram)
    {
        var pane = new GraphPane(new RectangleF(0, 0, 640, 480), "", "", "");
        setDiagram(pane);
        using (var bitmap = new Bitmap(640, 480))
        using (var graphics = Graphics.FromImage(bitmap))
        {
            // AxisChange has to run before Draw, because it computes the automatic scale ranges
            // that the axis maximum assertions read.
            pane.AxisChange(graphics);
            pane.Draw(graphics);
        }
        return pane;
    }

    /// <summary>
    /// Links the objects by adding each child to its parent's set. All the given fish go into the
    /// single pass.
    /// </summary>
    private static AufnahmeInfo Survey(params Fisch[] fish)
    {
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1 };
        var habitat = new Habitat();
        var befischung = new Befischung();
        var durchgang = new Durchgang();
        aufnahme.HabitatSet.Add(habitat);
        habitat.BefischungSet.Add(befischung);
        befischung.DurchgangSet.Add(durchgang);
        foreach (var row in fish)
            durchgang.FischSet.Add(row);
        return aufnahme;
    }

    private static Fisch Fish(FischArt art, short anzahl, float? laenge, float? gewicht = null, bool gewichtBerechnet = false) =>
        new Fisch { FischArt = art, Anzahl = anzahl, Laenge = laenge, Gewicht = gewicht, GewichtBerechnet = gewichtBerechnet };

    /// <summary>
    /// Pairs each slice's label with its value, in curve order. The cast throws if the pane holds
    /// any curve that is not a PieItem.
    /// </summary>
    private static (string, double)[] Shares(GraphPane pane) => pane.CurveList.Cast<PieItem>().Select(s => (s.Label.Text, s.Value)).ToArray();

    /// <summary>
    /// Collects the Y value of every point by index. For bars these are the counts per length
    /// class.
    /// </summary>
    private static double[] Ys(CurveItem curve) => Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y).ToArray();

    // Length-frequency (LaengenFrequenzViewModel): one diagram per species, a bar per 1 cm class [l-1, l) drawn at l-0.5.
    [Fact]
    public void LengthFrequencyCountsEachSpeciesFishPerLengthClass()
    {
        // For Barbe, the rows at 10.2 cm (2 fish) and 10.7 cm (1 fish) fall into the class [10,
        // 11), the row at 12 cm falls into [12, 13), and the 3 fish without a length are measured
        // nowhere.
        var aufnahme = Survey(Fish(Barbe, 2, 10.2f), Fish(Barbe, 1, 10.7f), Fish(Barbe, 1, 12f), Fish(Barbe, 3, null), Fish(Hecht, 1, 30f));
        var lfdData = new LfdData(new FdaStrings(), aufnahme);

        Assert.Equal(new[] { "BA", "HE" }, lfdData.Select(d => d.FischArt).ToArray());
        var barbe = Draw(lfdData["BA"].SetDiagram);
        var bars = Assert.IsType<BarItem>(Assert.Single(barbe.CurveList));
        var counts = Ys(bars);
        // The point index equals the class's upper bound, so index 11 holds 2 + 1 = 3 fish and
        // index 13 holds the fish at 12 cm.
        Assert.Equal(3, counts[11]);
        Assert.Equal(1, counts[13]);
        // The total is 4, not 7, because the three fish without a length are left out. The count
        // text below shows the same 4.
        Assert.Equal(4, counts.Sum());
        Assert.Equal(10.5, bars.Points[11].X);
        Assert.Equal("Länge [cm]", barbe.XAxis.Title.Text);
        // With the longest Barbe at 12 cm the axis ends at 20, and the Hecht at 30 cm below gets
        // an axis ending at 60.
        Assert.Equal(20, barbe.XAxis.Scale.Max);
        Assert.Equal("Anzahl der Fische: 4", ((TextObj)Assert.Single(barbe.GraphObjList)).Text);

        var hecht = Draw(lfdData["HE"].SetDiagram);
        Assert.Equal(1, Ys(hecht.CurveList[0]).Sum());
        // A length of 30.0 lies in [30, 31), so its bar is at index 31.
        Assert.Equal(1, hecht.CurveList[0].Points[31].Y);
        Assert.Equal(60, hecht.XAxis.Scale.Max);

        // Drawing again gives the same axis; the extended diagram holds the calculated counts, also beyond the measured fish.
        var big = new LfdData(new FdaStrings(), Survey(Fish(Hecht, 1, 158f)))["HE"];
        // Setting the same diagram object twice must give 160 both times for the 158 cm fish. A
        // second call keeps the maximum the first call produced.
        Assert.Equal(160, Draw(big.SetDiagram).XAxis.Scale.Max);
        Assert.Equal(160, Draw(big.SetDiagram).XAxis.Scale.Max);
        // The second row has no Anzahl, so it only has a calculated count of 2.
        var ext = new LfdData(new FdaStrings(), Survey(new Fisch { FischArt = Barbe, Anzahl = 1, Laenge = 10.2f, BerechnetAnzahl = 12 },
                                                       new Fisch { FischArt = Barbe, Laenge = 25f, BerechnetAnzahl = 2 }));
        var extPane = Draw(ext["BA"].SetDiagramExt);
        // The second curve holds the calculated counts 12 and 2, in class order. It includes the
        // row that has no measured count.
        Assert.Equal(new[] { 12.0, 2.0 }, Ys(extPane.CurveList[1]).Where(y => y > 0).ToArray());
        Assert.Equal(60, extPane.XAxis.Scale.Max);
        // The Y axis ends at 30 when the largest calculated count is 12.
        Assert.Equal(30, extPane.YAxis.Scale.Max);
    }

    // Length-weight (LaengenGewichtsRelationViewModel): a point per weighed fish and the line of the survey's
    // coefficients.
    [Fact]
    public void LengthWeightPlotsMeasuredFishAndDrawsTheCalculatedCurve()
    {
        // Only the first two Barbe rows have a measured weight. The 25 cm row's weight is marked
        // as calculated, and the 22 cm row has no weight.
        var aufnahme = Survey(Fish(Barbe, 2, 20f, 80f), Fish(Barbe, 1, 30f, 250f), Fish(Barbe, 1, 25f, 150f, gewichtBerechnet: true),
                              Fish(Barbe, 1, 22f), Fish(Hecht, 1, 40f, 500f));
        // This row gives Barbe's coefficients a = 0.01 and b = 3 for the calculated line. Hecht
        // has no such row.
        aufnahme.BerAufnahmeSet.Add(new BerAufnahme { FischArt = Barbe, LGRelationA = 0.01f, LGRelationB = 3f });
        var lgrData = new LgrData(new FdaStrings(), aufnahme);

        // Hecht still gets a diagram, even though only Barbe has coefficients.
        Assert.Equal(2, lgrData.CountDiagrams);
        var pane = Draw(lgrData["BA"].SetDiagram);
        Assert.Equal("Längen-Gewichts-Relation BA", pane.Title.Text);
        var fish = (LineItem)pane.CurveList[0];
        Assert.False(fish.Line.IsVisible);
        // The row with Anzahl 2 gives two identical points. The calculated-weight row and the
        // unweighed row give none, which makes the 3 in the count text.
        Assert.Equal(new[] { (20.0, 80.0), (20.0, 80.0), (30.0, 250.0) },
                     Enumerable.Range(0, fish.Points.Count).Select(i => (fish.Points[i].X, fish.Points[i].Y)).ToArray());
        var curve = (LineItem)pane.CurveList[1];
        Assert.True(curve.Points.Count > 0);
        Assert.True(curve.Line.IsVisible);
        Assert.Equal(SymbolType.None, curve.Symbol.Type);
        Assert.Equal("Anzahl der Fische: 3", ((TextObj)Assert.Single(pane.GraphObjList)).Text);
    }

    // Guild shares (GaData): each guild pie holds the survey's Gildenanteil rows of its guild, labelled with the guild.
    [Fact]
    public void GuildPiesHoldTheSurveysGuildShares()
    {
        // Each row sets exactly one of the three guild kinds, and each guild pie is built only
        // from the rows of its own kind.
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1 };
        aufnahme.GildenanteilSet.Add(new Gildenanteil { Stroemungsgilde = new StroemungsgildeLookup { TextDE = "rheophil", TextEN = "rheophil" }, Anteil = 75 });
        aufnahme.GildenanteilSet.Add(new Gildenanteil { Stroemungsgilde = new StroemungsgildeLookup { TextDE = "indifferent", TextEN = "indifferent" }, Anteil = 25 });
        aufnahme.GildenanteilSet.Add(new Gildenanteil { Nahrungsgilde = new NahrungsgildeLookup { TextDE = "invertivor", TextEN = "invertivor" }, Anteil = 100 });
        aufnahme.GildenanteilSet.Add(new Gildenanteil { Laichgilde = new LaichgildeLookup { TextDE = "lithophil", TextEN = "lithophil" }, Anteil = 60 });
        // This row has no Anteil set, and the spawning pie below has no slice for it.
        aufnahme.GildenanteilSet.Add(new Gildenanteil { Laichgilde = new LaichgildeLookup { TextDE = "phytophil", TextEN = "phytophil" } });
        var gaData = new GaData(new FdaStrings(), aufnahme);

        var stroemung = Draw(p => gaData.SetStroemungsgildeDiagram(p));
        Assert.Equal("Gildenanteile Strömungsgilde", stroemung.Title.Text);
        // The slices come in row order and carry the German guild text as their label.
        Assert.Equal(new[] { ("rheophil", 75.0), ("indifferent", 25.0) }, Shares(stroemung));
        Assert.Equal(new[] { ("invertivor", 100.0) }, Shares(Draw(p => gaData.SetNahrungsgildeDiagram(p))));
        Assert.Equal(new[] { ("lithophil", 60.0) }, Shares(Draw(p => gaData.SetLaichgildeDiagram(p))));
    }

    // Dominance and biomass (FavData): a slice per species of the fishing run's results, ordered by scientific name.
    [Fact]
    public void DominanceAndBiomassPiesHoldEachSpeciesShare()
    {
        var befischung = new Befischung();
        // Hecht is added first, yet its slice comes second. The slices are labelled with the
        // scientific name, not the ArtCode.
        befischung.BerBefischungSet.Add(new BerBefischung { FischArt = Hecht, AbundanzAnteil = 10f, BiomasseAnteil = 70f });
        befischung.BerBefischungSet.Add(new BerBefischung { FischArt = Barbe, AbundanzAnteil = 90f, BiomasseAnteil = 30f });
        var favData = new FavData(new FdaStrings(), befischung);

        var dominance = Draw(p => favData.SetAbundanzDiagram(p));
        var biomass = Draw(p => favData.SetBiomasseDiagram(p));

        Assert.Equal("Dominanz", dominance.Title.Text);
        Assert.Equal(new[] { ("Barbus barbus", 90.0), ("Esox lucius", 10.0) }, Shares(dominance));
        Assert.Equal("Biomasseverteilung", biomass.Title.Text);
        Assert.Equal(new[] { ("Barbus barbus", 30.0), ("Esox lucius", 70.0) }, Shares(biomass));

        // A species listed in the fixed colours gets its own colour.
        var sturgeon = new Befischung();
        sturgeon.BerBefischungSet.Add(new BerBefischung { FischArt = new FischArt { ArtCode = "ACI-NUD", WissName = "Acipenser nudiventris" }, AbundanzAnteil = 100f });
        // The colour is read from the pie's only slice.
        Assert.Equal(Color.Bisque, ((PieItem)Draw(p => new FavData(new FdaStrings(), sturgeon).SetAbundanzDiagram(p)).CurveList[0]).Fill.Color);
    }
}
