/*
 * Holds a fixed catalogue of string keys for the `Dralatia.FDA.Common.Validation` namespace. Most
 * values take the form "Entity.Field", where the text before the dot names a record group and the
 * text after it names a member. The exceptions are `BEF`, `FISCHE`, `HABITATTYPEN` and
 * `HABITATTYPEN2`, which carry a bare group name with no dot. The class holds no state and needs
 * no call order; consumers only read the literals. Because they are `const`, each value is copied
 * into any assembly that references it at compile time, so changing a literal means rebuilding
 * those consumers too.
 */
namespace Dralatia.FDA.Common.Validation;

/// <summary>
/// Every member is a `public const string`, which lets the keys serve as `switch` case labels and
/// attribute arguments, where `static readonly` fields would not compile. The identifier prefix
/// does not always match the group segment of its value. `STRECKE_` maps to "Strecken.", `LB_` to
/// "Leitbildkatalog." and `BEF_ANDMETH_` to "AndereMethodenDetails.", so a value's text is what a
/// lookup sees, not the identifier's spelling.
/// </summary>
public static class StreamValidationFields
{
    /// <summary>
    /// These two keys form a Von/Bis pair under the same "Fischereirevier." segment.
    /// `LB_FlussKmVon` and `LB_FlussKmBis` repeat the same field names under "Leitbildkatalog.", so
    /// only the group segment tells them apart.
    /// </summary>
    public const string FISCHEREIREVIER_FlussKmVon = "Fischereirevier.FlussKmVon";
    public const string FISCHEREIREVIER_FlussKmBis = "Fischereirevier.FlussKmBis";

    /// <summary>
    /// The `BESATZDATEN_` keys share the "Besatzdaten." segment. `ArtCode` and `Anzahl` also appear
    /// as field names under "Entnahme.", "Fische." and "Fangkarte.", so the full dotted string, not
    /// the field name alone, is what keeps these keys distinct.
    /// </summary>
    public const string BESATZDATEN_Datum = "Besatzdaten.Datum";
    public const string BESATZDATEN_ArtCode = "Besatzdaten.ArtCode";
    public const string BESATZDATEN_Laenge = "Besatzdaten.Länge";
    public const string BESATZDATEN_Anzahl = "Besatzdaten.Anzahl";

    /// <summary>
    /// `ENTNAHME_Jahr` and `FANGKARTE_Jahr` end in the same "Jahr" field, and they differ only in
    /// their group segment.
    /// </summary>
    public const string ENTNAHME_Jahr = "Entnahme.Jahr";
    public const string ENTNAHME_Anzahl = "Entnahme.Anzahl";
    public const string ENTNAHME_Gewicht = "Entnahme.Gewicht";
    public const string ENTNAHME_ArtCode = "Entnahme.ArtCode";

    /// <summary>
    /// The `FANGKARTE_` keys use the "Fangkarte." segment. Its `Anzahl` field name recurs in
    /// several other groups, so a consumer that splits on the dot must keep the group part to tell
    /// these keys apart.
    /// </summary>
    public const string FANGKARTE_Jahr = "Fangkarte.Jahr";
    public const string FANGKARTE_Erlaubniskategorie = "Fangkarte.Erlaubniskategorie";
    public const string FANGKARTE_Anzahl = "Fangkarte.Anzahl";

    /// <summary>
    /// Although the identifiers use the singular `STRECKE_` prefix, the values carry the plural
    /// "Strecken." segment. Anything that builds a key by joining a group name and a field name has
    /// to use "Strecken" to reproduce these strings.
    /// </summary>
    public const string STRECKE_Laenge = "Strecken.Laenge";
    public const string STRECKE_StreckenName = "Strecken.StreckenName";
    public const string STRECKE_EZGKlasse = "Strecken.EZGKlasse";
    public const string STRECKE_EZGGroesse = "Strecken.EZGGroesse";
    public const string STRECKE_Seehoehe = "Strecken.Seehoehe";
    public const string STRECKE_Gefaelle = "Strecken.Gefaelle";
    public const string STRECKE_Geschiebefuehrung = "Strecken.Geschiebefuehrung";
    public const string STRECKE_Geologie = "Strecken.Geologie";

    /// <summary>
    /// This block continues the same "Strecken." group. The `SeeFlussauf`/`SeeFlussab` and
    /// `DistSee`/`DistSeeFlussab` keys come in matching pairs that differ only by their Flussauf or
    /// Flussab wording.
    /// </summary>
    public const string STRECKE_DistanzQuelle = "Strecken.DistanzQuelle";
    public const string STRECKE_SeeFlussauf = "Strecken.Seeflussauf";
    public const string STRECKE_DistSee = "Strecken.DistSee";
    public const string STRECKE_SeeName = "Strecken.SeeName";
    public const string STRECKE_SeeFlussab = "Strecken.Seeflussab";
    public const string STRECKE_DistSeeFlussab = "Strecken.DistSeeFlussab";
    public const string STRECKE_SeeFlussabName = "Strecken.SeeFlussabName";
    public const string STRECKE_KoppeHistorisch = "Strecken.KoppeHistorisch";
    public const string STRECKE_FischRegionHuet = "Strecken.FischRegionHuet";
    /// <summary>
    /// The `FlussKm` keys form a triple of Anfang, Ende and Mitte. The `XKoord` and `YKoord` keys
    /// below follow the same three-suffix pattern, giving nine position-related keys in this group.
    /// </summary>
    public const string STRECKE_FlussKmAnfang = "Strecken.FlussKmAnfang";
    public const string STRECKE_FlussKmEnde = "Strecken.FlussKmEnde";
    public const string STRECKE_FlussKmMitte = "Strecken.FlussKmMitte";
    /// <summary>
    /// The X and Y coordinate keys repeat the Anfang, Ende and Mitte suffixes. They sit under the
    /// same "Strecken." segment as the `FlussKm` triple above.
    /// </summary>
    public const string STRECKE_XKoordAnfang = "Strecken.XKoordAnfang";
    public const string STRECKE_XKoordEnde = "Strecken.XKoordEnde";
    public const string STRECKE_XKoordMitte = "Strecken.XKoordMitte";
    public const string STRECKE_YKoordAnfang = "Strecken.YKoordAnfang";
    public const string STRECKE_YKoordEnde = "Strecken.YKoordEnde";
    public const string STRECKE_YKoordMitte = "Strecken.YKoordMitte";
    public const string STRECKE_Staat = "Strecken.Staat";
    public const string STRECKE_Bundesland = "Strecken.Bundesland";
    public const string STRECKE_Kategorie = "Strecken.Kategorie";
    public const string STRECKE_AktBelastungscharakter = "Strecken.AktBelastungsCharakter";
    public const string STRECKE_GewCharakter = "Strecken.GewCharakter";
    public const string STRECKE_Bemerkung = "Strecke.Bemerkung";
    public const string STRECKE_AktStreckenCharakter = "Strecken.AktStreckenCharakter";
    public const string STRECKE_Detailwasserkörper = "Strecken.Detailwasserkörper";

    /// <summary>
    /// Only one key is declared under the "Hydrografie." segment, and its identifier prefix is
    /// shortened to `HYD_`.
    /// </summary>
    public const string HYD_Abflussregime = "Hydrografie.Abflussregime";

    /// <summary>
    /// The `AUFNAHME_` keys all use the "Aufnahme." segment, which makes it the largest single
    /// group in the class. Two of its field names, `Bemerkung` and `Breite`-style widths, have
    /// look-alikes in other groups. `Bemerkung` also appears under the Strecken identifiers, so the
    /// group prefix matters here too.
    /// </summary>
    public const string AUFNAHME_Urheber = "Aufnahme.Urheber";
    public const string AUFNAHME_Projektbearbeiter = "Aufnahme.ProjektBearbeiter";
    public const string AUFNAHME_Auftraggeber = "Aufnahme.Auftraggeber";
    public const string AUFNAHME_Breite = "Aufnahme.Breite";
    public const string AUFNAHME_AktBreite = "Aufnahme.AktBreite";
    public const string AUFNAHME_WasserTemp = "Aufnahme.WasserTemp";
    public const string AUFNAHME_LuftTemp = "Aufnahme.LuftTemp";
    public const string AUFNAHME_Leitfaehigkeit = "Aufnahme.Leitfaehigkeit";
    public const string AUFNAHME_pH = "Aufnahme.pH";
    public const string AUFNAHME_Probenummer = "Aufnahme.Probenummer";
    public const string AUFNAHME_Turnus = "Aufnahme.Turnus";
    public const string AUFNAHME_Anzeigebild = "Aufnahme.Anzeigebild";
    public const string AUFNAHME_SchaetzungZustand = "Aufnahme.SchaetzungZustand";
    public const string AUFNAHME_WeitergabeFDB = "Aufnahme.WeitergabeFDB";
    public const string AUFNAHME_MittlWassertiefe = "Aufnahme.MittlWassertiefe";
    public const string AUFNAHME_MaxWassertiefe = "Aufnahme.MaxWassertiefe";
    public const string AUFNAHME_Sichttiefe = "Aufnahme.Sichttiefe";
    public const string AUFNAHME_LufttempJan = "Aufnahme.LufttempJan";
    public const string AUFNAHME_LufttempJuli = "Aufnahme.LufttempJuli";
    public const string AUFNAHME_Erhebungsgrund = "Aufnahme.Erhebungsgrund";
    public const string AUFNAHME_Erhebungstyp = "Aufnahme.Erhebungstyp";
    public const string AUFNAHME_Befischbarkeit = "Aufnahme.Befischbarkeit";
    public const string AUFNAHME_Bemerkung = "Aufnahme.Bemerkung";
    public const string AUFNAHME_WasserFuehrung = "Aufnahme.WasserFuehrung";
    public const string AUFNAHME_TransferAG = "Aufnahme.TransferAG";
    public const string AUFNAHME_GZUEV = "Aufnahme.GZUEV";

    /// <summary>
    /// The short `OEKO_` identifiers map to "Oekomorphologie." values. The `OEKO_Umland` key ends
    /// in "Umlandnutzung", so the field segment is longer than the identifier suggests.
    /// </summary>
    public const string OEKO_Substrat = "Oekomorphologie.Substrat";
    public const string OEKO_Umland = "Oekomorphologie.Umlandnutzung";
    public const string OEKO_Algenbewuchs = "Oekomorphologie.Algenbewuchs";

    /// <summary>
    /// The `LB_` keys map to the "Leitbildkatalog." segment, and `LB_LeitbildArtSet` repeats the
    /// group wording inside its own field name.
    /// </summary>
    public const string LB_IdGewaesser = "Leitbildkatalog.IdGewaesser";
    public const string LB_Fischregion = "Leitbildkatalog.Fischregion";
    public const string LB_Abschnitt = "Leitbildkatalog.Abschnitt";
    public const string LB_FlussKmVon = "Leitbildkatalog.FlussKmVon";
    public const string LB_FlussKmBis = "Leitbildkatalog.FlussKmBis";
    public const string LB_Beleg = "Leitbildkatalog.Beleg";
    public const string LB_LeitbildArtSet = "Leitbildkatalog.LeitbildArtSet";

    /// <summary>
    /// The `KONT_` keys map to "Kontakte.". Two keys, `Email1` and `Email2`, share the same base
    /// field name and differ only by a numeric suffix.
    /// </summary>
    public const string KONT_Name = "Kontakte.Name";
    public const string KONT_Institut = "Kontakte.Institut";
    public const string KONT_Email1 = "Kontakte.Email1";
    public const string KONT_Email2 = "Kontakte.Email2";

    /// <summary>
    /// `BEF` holds the bare group name with no dot. It equals the text before the dot in the other
    /// "Befischung." keys just below. The `BEF_ANDMETH_`, `BEF_EBEF_` and `BEF_NETZBEF_` keys that
    /// follow do not start with it.
    /// </summary>
    public const string BEF = "Befischung";
    public const string BEF_StrLaenge = "Befischung.StrLaenge";
    public const string BEF_StrBreite = "Befischung.StrBreite";
    public const string BEF_HabitatKolk = "Befischung.HabitatKolk";
    public const string BEF_HabitatFurt = "Befischung.HabitatFurt";
    public const string BEF_HabitatRinner = "Befischung.HabitatRinner";
    public const string BEF_Strukturguete = "Befischung.Strukturguete";

    /// <summary>
    /// These keys sit under the `BEF_` identifier family, but their values start with
    /// "AndereMethodenDetails.", so a prefix match on "Befischung" would not include them.
    /// </summary>
    public const string BEF_ANDMETH_LeineLaenge = "AndereMethodenDetails.LeineLaenge";
    public const string BEF_ANDMETH_Hakengroesse = "AndereMethodenDetails.Hakengroesse";
    public const string BEF_ANDMETH_Hakenzahl = "AndereMethodenDetails.Hakenzahl";
    public const string BEF_ANDMETH_Beginn = "AndereMethodenDetails.Beginn";
    public const string BEF_ANDMETH_Ende = "AndereMethodenDetails.Ende";
    public const string BEF_ANDMETH_XKoord = "AndereMethodenDetails.XKoord";
    public const string BEF_ANDMETH_YKoord = "AndereMethodenDetails.YKoord";
    public const string BEF_ANDMETH_FlussKm = "AndereMethodenDetails.FlussKm";
    public const string BEF_ANDMETH_Vorfachstaerke = "AndereMethodenDetails.Vorfachstaerke";
    public const string BEF_ANDMETH_MinAbstandUfer = "AndereMethodenDetails.MinAbstandUfer";
    public const string BEF_ANDMETH_MaxAbstandUfer = "AndereMethodenDetails.MaxAbstandUfer";
    public const string BEF_ANDMETH_Uferseite = "AndereMethodenDetails.Uferseite";
    public const string BEF_ANDMETH_Stroemung = "AndereMethodenDetails.Stroemung";
    public const string BEF_ANDMETH_LeineNr = "AndereMethodenDetails.LeineNr";
    public const string BEF_ANDMETH_VorfAbgerissen = "AndereMethodenDetails.VorfAbgerissen";

    /// <summary>
    /// The `BEF_EBEF_` identifiers map to the "EBefischungDetails." segment rather than to
    /// "Befischung.".
    /// </summary>
    public const string BEF_EBEF_Anodenrechen = "EBefischungDetails.Anodenrechen";
    public const string BEF_EBEF_Anodenring = "EBefischungDetails.Anodenring";
    public const string BEF_EBEF_AnzahlPole = "EBefischungDetails.AnzahlPole";
    public const string BEF_EBEF_Beprobungsart = "EBefischungDetails.Beprobungsart";
    public const string BEF_EBEF_Leistung = "EBefischungDetails.Leistung";
    public const string BEF_EBEF_Stromart = "EBefischungDetails.Stromart";
    public const string BEF_EBEF_Stromstaerke = "EBefischungDetails.Stromstaerke";
    public const string BEF_EBEF_Spannung = "EBefischungDetails.Spannung";
    public const string BEF_EBEF_Ausgangsspannung = "EBefischungDetails.Ausgangsspannung";
    public const string BEF_EBEF_Absperrung = "EBefischungDetails.Absperrung";

    /// <summary>
    /// The `BEF_NETZBEF_` identifiers map to "NetzBefischungDetails.". Like the
    /// `AndereMethodenDetails` block, this group has its own `XKoord` and `YKoord` fields, which
    /// stay distinct only through their group segment.
    /// </summary>
    public const string BEF_NETZBEF_ReusenTyp = "NetzBefischungDetails.ReusenTyp";
    public const string BEF_NETZBEF_ReuseAusrichtung = "NetzBefischungDetails.ReuseAusrichtung";
    public const string BEF_NETZBEF_Kehlweite = "NetzBefischungDetails.Kehlweite";
    public const string BEF_NETZBEF_Grundkontakt = "NetzBefischungDetails.Grundkontakt";
    public const string BEF_NETZBEF_TiefeUeberGrund = "NetzBefischungDetails.TiefeUeberGrund";
    public const string BEF_NETZBEF_Hoehe = "NetzBefischungDetails.Hoehe";
    public const string BEF_NETZBEF_Laenge = "NetzBefischungDetails.Laenge";
    public const string BEF_NETZBEF_Rahmenhoehe = "NetzBefischungDetails.Rahmenhoehe";
    public const string BEF_NETZBEF_Rahmenbreite = "NetzBefischungDetails.Rahmenbreite";
    public const string BEF_NETZBEF_NetzTyp = "NetzBefischungDetails.NetzTyp";
    public const string BEF_NETZBEF_tmspBeginn = "NetzBefischungDetails.tmspBeginn";
    public const string BEF_NETZBEF_tmspEnde = "NetzBefischungDetails.tmspEnde";
    public const string BEF_NETZBEF_XKoord = "NetzBefischungDetails.XKoord";
    public const string BEF_NETZBEF_YKoord = "NetzBefischungDetails.YKoord";
    public const string BEF_NETZBEF_KathodePosition = "NetzBefischungDetails.KathodePosition";
    public const string BEF_NETZBEF_KathodeLaenge = "NetzBefischungDetails.KathodeLaenge";

    /// <summary>
    /// `FISCHE` is a bare group name that matches the segment before the dot in the `Fische.` keys
    /// that follow.
    /// </summary>
    public const string FISCHE = "Fische";
    public const string FISCHE_IdDurchgang = "Fische.IdDurchgang";
    public const string FISCHE_ArtCode = "Fische.ArtCode";
    public const string FISCHE_Anzahl = "Fische.Anzahl";
    public const string FISCHE_Laenge = "Fische.Laenge";
    public const string FISCHE_Maschenweite = "Fische.Maschenweite";
    public const string FISCHE_FangW = "Fische.FangW";

    /// <summary>
    /// The `FISCHEDETAILS_` identifiers map to "FischDetails.", which is not the same text as the
    /// "Fische." segment of the group above. A prefix test on "Fische." therefore does not pick up
    /// these keys.
    /// </summary>
    public const string FISCHEDETAILS_InfektBakt = "FischDetails.InfektBakt";
    public const string FISCHEDETAILS_InfektViral = "FischDetails.InfektViral";
    public const string FISCHEDETAILS_InfektPilz = "FischDetails.InfektPilz";
    public const string FISCHEDETAILS_MarkGrpAlcyanblau = "FischDetails.MarkGrpAlcyanblau";
    public const string FISCHEDETAILS_MarkGrpFettflossen = "FischDetails.MarkGrpFettflossen";
    public const string FISCHEDETAILS_MarkIndFettflossen = "FischDetails.MarkIndFettflossen";
    public const string FISCHEDETAILS_MagInhDrift = "FischDetails.MagInhDrift";
    public const string FISCHEDETAILS_MagInhBodenfauna = "FischDetails.MagInhBodenfauna";
    public const string FISCHEDETAILS_MagInhZooplankton = "FischDetails.MagInhZooplankton";
    public const string FISCHEDETAILS_MagInhFisch = "FischDetails.MagInhFisch";
    public const string FISCHEDETAILS_MagInhAnflug = "FischDetails.MagInhAnflug";
    public const string FISCHEDETAILS_MagInhPflanzlich = "FischDetails.MagInhPflanzlich";
    public const string FISCHEDETAILS_MagInhDetritus = "FischDetails.MagInhDetritus";
    public const string FISCHEDETAILS_MagInhChiropuppen = "FischDetails.MagInhChiropuppen";

    /// <summary>
    /// Only one key is declared under the "BewAltersstruktur." segment.
    /// </summary>
    public const string BEWALTERSSTRUKTUR_Vorbewertung = "BewAltersstruktur.Vorbewertung";

    /// <summary>
    /// `HABITATTYPEN` is a bare group name that matches the segment of the three dotted keys below.
    /// </summary>
    public const string HABITATTYPEN = "Habitattypen";
    /// <summary>
    /// `HABITATTYPEN2` carries no dot, and no dotted key in the class starts with "Habitattypen2.".
    /// </summary>
    public const string HABITATTYPEN2 = "Habitattypen2";
    public const string HABITATTYPEN_Gewichtung = "Habitattypen.Gewichtung";
    public const string HABITATTYPEN_GewichtungSumme = "Habitattypen.GewichtungSumme";
    public const string HABITATTYPEN_Habitattyp = "Habitattypen.Habitattyp";
}
