/*
 * Tests for XmlContext that write entities to streams and read them back, checking which values,
 * references and file variants survive the round trip. Data pools are built from row XML or
 * written by one context and read by another. Project files are written from a ProjectInfo and
 * read back with ReadProjectFile. Other tests cover version and namespace handling, cloning,
 * change tracking, and the exceptions raised for files of the wrong kind. The helpers turn strings
 * into UTF-8 streams and give each reader its own copy of a written stream.
 */
using System.Text;
using System.Xml;
using Dralatia.FDA.Common.ObjectModel;
using Xunit;

namespace Dralatia.FDA.Common.XmlAPI.Tests;

public class XmlContextTests
{
    /// <summary>
    /// Namespace of a version 5 data pool root. Pool wraps its rows in a root with this namespace,
    /// while the older-version test below uses roots without one.
    /// </summary>
    private const string PoolNamespace = "http://schemas.datapool.example/FDA/2017/06/DataPool";

    /// <summary>
    /// UTF-8 keeps umlauts such as the one in "Österreich" intact, so text comparisons after
    /// reading are exact.
    /// </summary>
    private static MemoryStream Text(string xml) => new(Encoding.UTF8.GetBytes(xml));

    /// <summary>
    /// ToArray copies all written bytes whatever the Position is, so the reader gets a fresh stream
    /// at position zero, independent of the writer and of any other read of the same data.
    /// </summary>
    private static MemoryStream Copy(MemoryStream stream) => new(stream.ToArray());

    /// <summary>
    /// Reads the rows as a version 5 data pool into a new context. Passing an empty string gives a
    /// context that has read a pool with no entries.
    /// </summary>
    private static XmlContext Pool(string rows)
    {
        var context = new XmlContext();
        context.ReadDataPool(Text($"<DataPool Version=\"5\" xmlns=\"{PoolNamespace}\">{rows}</DataPool>"));
        return context;
    }

    [Fact]
    public void DataPoolWrittenByTheProgramIsReadBackIntoANewContext()
    {
        // Routen is one object attached on its own and also referenced by the FliessGewaesser, so
        // the read side must resolve the reference instead of building a second copy.
        var source = new XmlContext();
        var routen = new FliessGewaesserRouten { IdGewaesser = 1, RouteId_v3 = "R1", KurzRID = 11 };
        source.Attach(routen);
        source.Attach(new FliessGewaesser { IdGewaesser = 1, Name = "Inn", Routen = routen });
        source.Attach(new StaatLookup { Code = "AT", TextDE = "Österreich" });
        var stream = new MemoryStream();
        // The same context is both the receiver and the context whose entries are written.
        source.WriteDataPool(source, stream);

        var target = new XmlContext();
        target.ReadDataPool(Copy(stream));

        Assert.Equal("Österreich", target.StaatLookupSet.Single().TextDE);
        // Assert.Same passes only if the reference read back points to the instance held in the
        // target's set, not to an equal copy.
        Assert.Same(target.FliessGewaesserRoutenSet.Single(), target.FliessGewaesserSet.Single(x => x.Name == "Inn").Routen);
    }

    /// <summary>
    /// Versions 1 to 4 are read without a namespace. Version 1 rows carry Text where later rows
    /// carry TextDE, but only Code is checked, so the test shows that each version is accepted, not
    /// how the text is mapped.
    /// </summary>
    [Theory]
    [InlineData("1", "<StaatLookup Code=\"AT\" Text=\"Österreich\" />")]
    [InlineData("2", "<StaatLookup Code=\"AT\" TextDE=\"Österreich\" />")]
    [InlineData("3", "<StaatLookup Code=\"AT\" TextDE=\"Österreich\" />")]
    [InlineData("4", "<StaatLookup Code=\"AT\" TextDE=\"Österreich\" />")]
    public void OlderDataPoolVersionsAreRead(string version, string row)
    {
        var context = new XmlContext();
        context.ReadDataPool(Text($"<DataPool Version=\"{version}\">{row}</DataPool>"));

        Assert.Equal("AT", context.StaatLookupSet.Single().Code);
    }

    [Fact]
    public void ReadDataPoolTypeReadsTheTypeId()
    {
        // The root alone carries the type id, so no rows are needed to read it.
        Assert.Equal(2, new XmlContext().ReadDataPoolType(Text("<DataPool Version=\"5\" DataPoolTypeId=\"2\" />")).DataPoolTypeId);
    }

    [Fact]
    public void CreateMinimalDataPoolTakesOverTheEntriesOfAnotherContext()
    {
        var source = Pool("<StaatLookup Code=\"AT\" TextDE=\"Österreich\" />");
        var target = new XmlContext();

        // The target takes over the source's objects themselves, not copies, and they stay
        // Unchanged rather than being counted as new entries.
        target.CreateMinimalDataPool(source);

        Assert.Same(source.StaatLookupSet.Single(), target.StaatLookupSet.Single());
        Assert.Equal(ObjectState.Unchanged, target.StaatLookupSet.Single().State);
    }

    [Fact]
    public void ContactDataPoolIsWrittenAndReadBack()
    {
        // Contacts added after reading an empty pool are written to a separate contact data pool.
        var context = Pool("");
        context.Add(new Kontakt { IdKontakt = 1, Nachname = "Huber", IstFBerechtigter = true });
        var stream = new MemoryStream();

        context.WriteContactDataPool(stream);

        var contacts = Pool("");
        // The contact file is read as an ordinary data pool into a context that has already read
        // an empty one, and exactly one contact must come out with its flag intact.
        contacts.ReadDataPool(Copy(stream));
        var kontakt = contacts.KontaktSet.Single();
        Assert.Equal("Huber", kontakt.Nachname);
        Assert.True(kontakt.IstFBerechtigter);
    }

    [Fact]
    public void WritingAProjectLeavesTheUsersContactsAsTheyWere()
    {
        // The survey's persons are the contact list's own rows, as ContactService hands them to the document.
        var contacts = Pool("");
        // Contact 7 has a UniqueID and contact 8 has none; both are the contact context's own
        // instances, not copies.
        var guid = Guid.NewGuid();
        contacts.Add(new Kontakt { IdKontakt = 7, Nachname = "Huber", UniqueID = guid });
        contacts.Add(new Kontakt { IdKontakt = 8, Nachname = "Maier" });
        var huber = contacts.KontaktSet.Single(x => x.IdKontakt == 7);
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1, IdStrecke = 1, Datum = new DateTime(2020, 5, 1), Urheber = huber, AufnahmePersonen = new AufnahmePersonen { IdAufnahme = 1, ProjektBearbeiter = contacts.KontaktSet.Single(x => x.IdKontakt == 8) } };
        var strecke = new StreckeInfo { IdStrecke = 1, StreckenName = "Au", Laenge = 100, Breite = 5 };
        strecke.AufnahmeInfoSet.Add(aufnahme);
        var stream = new MemoryStream();

        new XmlContext().WriteProjectFile(new ProjectInfo(strecke), stream);

        // Writing must not change the referenced contacts: afterwards 7 still has the guid and 8
        // still has null. The null is cast to Guid? so the expected array has the same element
        // type as the selected tuples.
        Assert.Equal([(7, guid), (8, (Guid?)null)], contacts.KontaktSet.AsEnumerable().Select(x => (x.IdKontakt, x.UniqueID)).OrderBy(x => x.IdKontakt));
        var urheber = ((StreckeInfo)new XmlContext().ReadProjectFile(Copy(stream)).Entity).AufnahmeInfoSet.Single().Urheber;
        // The author read back from the file keeps only its data: Nachname is "Huber", but
        // IdKontakt comes back as 0 and UniqueID as null instead of 7 and the guid.
        Assert.Equal(("Huber", 0, (Guid?)null), (urheber.Nachname, urheber.IdKontakt, urheber.UniqueID));
    }

    [Fact]
    public void ProjectFileWithPictureAndPdfIsWrittenAsPackageAndReadBack()
    {
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1, IdStrecke = 1, Datum = new DateTime(2020, 5, 1), AufnahmePersonen = new AufnahmePersonen { IdAufnahme = 1 } };
        aufnahme.AufnahmeAnhangSet.Add(new AufnahmeAnhang { IdAnhang = 1, Filename = "bericht.pdf", Binary = [37, 80, 68, 70] });
        aufnahme.BildOrderSet.Add(new AufnahmeBildOrder { IdAufnahme = 1, IdBild = 2, Bild = new Bild { IdBild = 2, BildDaten = [255, 216, 255] } });
        var strecke = new StreckeInfo { IdStrecke = 1, StreckenName = "Au", Laenge = 100, Breite = 5 };
        strecke.AufnahmeInfoSet.Add(aufnahme);
        var stream = new MemoryStream();

        new XmlContext().WriteProjectFile(new ProjectInfo(strecke), stream);

        // With a picture and an attachment the output is a package, not plain XML, and its first
        // byte is checked.
        Assert.Equal((byte)'P', stream.ToArray()[0]);
        // Track projects built from a StreckeInfo report project type 1; the Fischereirevier
        // project below reports 2.
        Assert.Equal(1, new XmlContext().ReadProjectType(Copy(stream)).ProjectTypeId);
        var read = (StreckeInfo)new XmlContext().ReadProjectFile(Copy(stream)).Entity;
        var readAufnahme = read.AufnahmeInfoSet.Single();
        Assert.Equal("Au", read.StreckenName);
        // Attachment and picture bytes must come back exactly, so the binary parts are stored
        // inside the package and read back from it.
        Assert.Equal([37, 80, 68, 70], readAufnahme.AufnahmeAnhangSet.Single().Binary);
        Assert.Equal([255, 216, 255], readAufnahme.BildOrderSet.Single().Bild.BildDaten);
    }

    [Fact]
    public void ProjectWithTwoPicturesKeepsItsDisplayPicture()
    {
        // Two pictures as AufnahmeAnhaengeViewModel.AddImage numbers them; the second is chosen as display picture.
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1, IdStrecke = 1, Datum = new DateTime(2020, 5, 1), AufnahmePersonen = new AufnahmePersonen { IdAufnahme = 1 } };
        var bilder = new[] { new Bild { IdBild = 1, BildDaten = [1] }, new Bild { IdBild = 2, BildDaten = [2] } };
        // The order rows get no IdAufnahme or IdBild; only the Bild objects carry ids, 1 and 2.
        Array.ForEach(bilder, bild => aufnahme.BildOrderSet.Add(new AufnahmeBildOrder { Bild = bild }));
        aufnahme.AnzeigeBild = bilder[1];
        var strecke = new StreckeInfo { IdStrecke = 1, StreckenName = "Au", Laenge = 100, Breite = 5 };
        strecke.AufnahmeInfoSet.Add(aufnahme);
        var stream = new MemoryStream();
        new XmlContext().WriteProjectFile(new ProjectInfo(strecke), stream);

        var read = ((StreckeInfo)new XmlContext().ReadProjectFile(Copy(stream)).Entity).AufnahmeInfoSet.Single();

        // The display picture is checked by its data, [2], which belongs only to the second
        // picture, so the choice of the second picture must survive writing and reading.
        Assert.Equal([2], read.AnzeigeBild.BildDaten);
    }

    [Fact]
    public void ReadingAProjectFileAddsTheDetailsOfEachFishingMethod()
    {
        var habitat = new Habitat { IdHabitat = 1, IdAufnahme = 1, IdHabitattyp = 1, Gewichtung = 1 };
        // Methods 0, 6 and 11 each lead to a different details object. IdBefischung takes the
        // method value so the three fishings have distinct keys.
        foreach (var methode in new byte[] { 0, 6, 11 })
        {
            habitat.BefischungSet.Add(new Befischung { IdBefischung = methode, IdAufnahme = 1, IdHabitattyp = 1, IdMethode = methode, Durchgaenge = 1 });
        }
        var aufnahme = new AufnahmeInfo { IdAufnahme = 1, IdStrecke = 1, Datum = new DateTime(2020, 5, 1), AufnahmePersonen = new AufnahmePersonen { IdAufnahme = 1 } };
        aufnahme.HabitatSet.Add(habitat);
        var strecke = new StreckeInfo { IdStrecke = 1, StreckenName = "Au", Laenge = 100, Breite = 5 };
        strecke.AufnahmeInfoSet.Add(aufnahme);
        var stream = new MemoryStream();
        new XmlContext().WriteProjectFile(new ProjectInfo(strecke), stream);

        var read = (StreckeInfo)new XmlContext().ReadProjectFile(Copy(stream)).Entity;

        // Ordered by IdMethode, index 0 is method 0, index 1 is method 6 and index 2 is method 11.
        // None had details before writing, so the reader creates them: KeineAbsperrung true, a
        // non-null net details object, and Hakenzahl 50.
        var befischungen = read.AufnahmeInfoSet.Single().HabitatSet.Single().BefischungSet.OrderBy(x => x.IdMethode).ToList();
        Assert.True(befischungen[0].EBefischungDetails.KeineAbsperrung);
        Assert.NotNull(befischungen[1].NetzBefischungDetails);
        Assert.Equal((byte)50, befischungen[2].AndereMethodenDetails.Hakenzahl);
    }

    [Fact]
    public void BewirtschaftungProjectFileIsWrittenAndReadBack()
    {
        // A fishing district as a project of its own; the fractional values 1.5 and 12.5 check
        // that floats are not rounded on the way through.
        var revier = new Fischereirevier { IdRevier = 3, IdGewaesser = 1, FlussKmVon = 1.5f, FlussKmBis = 4 };
        revier.BesatzdatenSet.Add(new Besatzdaten { IdRevier = 3, Datum = new DateTime(2021, 4, 1), ArtCode = "BF", Laenge = 12.5f, Anzahl = 200 });
        // Jahr is a string in both the yield and the permit rows.
        revier.ErtragSet.Add(new Ertrag { IdRevier = 3, Jahr = "2021", ArtCode = "BF", Anzahl = 40 });
        revier.FischereierlaubnisSet.Add(new Fischereierlaubnis { IdRevier = 3, Jahr = "2021", IdErlaubnisKategorie = 1, Anzahl = 12 });
        var stream = new MemoryStream();

        new XmlContext().WriteProjectFile(new ProjectInfo(revier), stream);

        Assert.Equal(2, new XmlContext().ReadProjectType(Copy(stream)).ProjectTypeId);
        var read = (Fischereirevier)new XmlContext().ReadProjectFile(Copy(stream)).Entity;
        Assert.Equal(1.5f, read.FlussKmVon);
        Assert.Equal(12.5f, read.BesatzdatenSet.Single().Laenge);
        Assert.Equal(40, read.ErtragSet.Single().Anzahl);
        Assert.Equal(12, read.FischereierlaubnisSet.Single().Anzahl);
    }

    /// <summary>
    /// Each file version is paired with the namespace it is read under; versions 1 and 2 share one.
    /// </summary>
    [Theory]
    [InlineData("1", "http://schemas.fisheries.example/FDA/2011/08/DataExchange")]
    [InlineData("2", "http://schemas.fisheries.example/FDA/2011/08/DataExchange")]
    [InlineData("3", "http://schemas.dataexchange.example/FDA/2011/08/DataExchange")]
    [InlineData("4", "http://schemas.fishdata.example/FDA/2017/01/DataExchange")]
    [InlineData("5", "http://schemas.fisheries.example/FDA/2017/06/DataExchange")]
    public void PlainXmlProjectFilesOfEveryVersionAreRead(string version, string ns)
    {
        // The file has no child elements and an empty Timestamp. "5.5" must be read with the dot
        // as decimal separator to give 5.5f.
        var file = $"<DataExchange Version=\"{version}\" ProjectType=\"1\" xmlns=\"{ns}\"><StreckeInfo IdStrecke=\"7\" StreckenName=\"Au\" Laenge=\"100\" Breite=\"5.5\" Timestamp=\"\" /></DataExchange>";

        var strecke = (StreckeInfo)new XmlContext().ReadProjectFile(Text(file)).Entity;

        Assert.Equal(5.5f, strecke.Breite);
        // A HydrografieAktuell object is present after reading even though the file contains none.
        Assert.NotNull(strecke.HydrografieAktuell);
    }

    [Theory]
    [InlineData("1", "http://schemas.fisheries.example/FDA/2011/08/DataExchange")]
    [InlineData("2", "http://schemas.fisheries.example/FDA/2011/08/DataExchange")]
    [InlineData("3", "http://schemas.dataexchange.example/FDA/2011/08/DataExchange")]
    [InlineData("4", "http://schemas.fishdata.example/FDA/2017/01/DataExchange")]
    [InlineData("5", "http://schemas.fisheries.example/FDA/2017/06/DataExchange")]
    public void CommentsInAProjectFileAreSkipped(string version, string ns)
    {
        // The reference to IdGewaesser 1 is resolved against this context's pool, so the track
        // must be read into this context and not into a new one.
        var context = Pool("<FliessGewaesser IdGewaesser=\"1\" Name=\"Inn\" Timestamp=\"\" />");
        // Comments appear before the first entity and inside the Reference before its Key; the
        // district file below has one after its last entity.
        var strecke = $"<DataExchange Version=\"{version}\" ProjectType=\"1\" xmlns=\"{ns}\"><!-- Au --><StreckeInfo IdStrecke=\"7\" StreckenName=\"Au\" Laenge=\"100\" Breite=\"5.5\" Timestamp=\"\">"
            + "<FliessGewaesser><Reference Type=\"FliessGewaesser\"><!-- Inn --><Key Name=\"IdGewaesser\" Value=\"1\" /></Reference></FliessGewaesser></StreckeInfo></DataExchange>";
        var revier = $"<DataExchange Version=\"{version}\" ProjectType=\"2\" xmlns=\"{ns}\">"
            + "<Fischereirevier IdRevier=\"3\" IdGewaesser=\"1\" FlussKmVon=\"1\" FlussKmBis=\"2\" einufrigLi=\"false\" einufrigRe=\"false\" Timestamp=\"\" /><!-- Ende --></DataExchange>";

        // Despite the comment inside the Reference, the reference must resolve to the pool's own
        // instance.
        Assert.Same(context.FliessGewaesserSet.Single(), ((StreckeInfo)context.ReadProjectFile(Text(strecke)).Entity).FliessGewaesser);
        Assert.Equal(3, ((Fischereirevier)new XmlContext().ReadProjectFile(Text(revier)).Entity).IdRevier);
    }

    [Fact]
    public void CloneFromContextCopiesTheEntriesWithTheirReferences()
    {
        // The contact refers to the country only by IdStaat = "AT".
        var source = Pool("<StaatLookup Code=\"AT\" TextDE=\"Österreich\" /><Kontakt IdKontakt=\"1\" IdStaat=\"AT\" IstFBerechtigter=\"false\" IstFAusuebungsBer=\"false\" IstUrheber=\"false\" IstAuftraggeber=\"false\" IstProjektBearbeiter=\"false\" Timestamp=\"\" />");
        var clone = new XmlContext();

        clone.CloneFromContext(source);

        var kontakt = clone.KontaktSet.Single();
        // The clone holds new objects, and the cloned contact's Staat points to the clone's own
        // country, not to the source's.
        Assert.NotSame(source.KontaktSet.Single(), kontakt);
        Assert.Same(clone.StaatLookupSet.Single(), kontakt.Staat);
    }

    [Fact]
    public void ChangesAreTrackedAndNavigationPropertiesLoadLazily()
    {
        var context = Pool("<StaatLookup Code=\"AT\" TextDE=\"Österreich\" /><Kontakt IdKontakt=\"1\" IdStaat=\"AT\" IstFBerechtigter=\"false\" IstFAusuebungsBer=\"false\" IstUrheber=\"false\" IstAuftraggeber=\"false\" IstProjektBearbeiter=\"false\" Timestamp=\"\" />");
        var states = new List<ObjectState>();
        // Records each state change in order, so the sequence of events can be checked at the end.
        context.ObjectStateChanged += (_, e) => states.Add(e.ObjectState);
        var kontakt = context.KontaktSet.Single();

        // Staat is resolved from IdStaat when it is first read, and reading it does not mark the
        // context as changed.
        Assert.Same(context.StaatLookupSet.Single(), kontakt.Staat);
        Assert.False(context.IsChanged);
        kontakt.Nachname = "Huber";
        Assert.Equal(1, context.ChangedObjectCount);
        context.ApplyChanges();
        Assert.False(context.IsChanged);
        // Editing the contact raises Modified once and ApplyChanges raises Unchanged, leaving no
        // pending changes.
        Assert.Equal([ObjectState.Modified, ObjectState.Unchanged], states);
    }

    [Fact]
    public void FilesThatAreNoDataPoolOrProjectFileAreRejected()
    {
        // A DataExchange root and an unknown pool version 9 both raise XmlParserException, while
        // text that is not XML fails in the XML reader with XmlException or a subclass.
        Assert.Throws<XmlParserException>(() => new XmlContext().ReadDataPool(Text("<DataExchange Version=\"5\" />")));
        Assert.Throws<XmlParserException>(() => new XmlContext().ReadDataPool(Text("<DataPool Version=\"9\" />")));
        Assert.ThrowsAny<XmlException>(() => new XmlContext().ReadDataPool(Text("no xml")));
        // ReadProjectFile rejects a DataPool root with InvalidDataExchangeFileException but an
        // unknown version with XmlParserException. ReadProjectType turns unreadable input into
        // InvalidDataExchangeFileException instead of letting XmlException through.
        Assert.Throws<InvalidDataExchangeFileException>(() => new XmlContext().ReadProjectFile(Text("<DataPool Version=\"5\" />")));
        Assert.Throws<XmlParserException>(() => new XmlContext().ReadProjectFile(Text("<DataExchange Version=\"9\" ProjectType=\"1\" />")));
        Assert.Throws<InvalidDataExchangeFileException>(() => new XmlContext().ReadProjectType(Text("no xml")));
    }
}
