/*
 * Declares the plain enumerations used by the object model: the calculation variant, the main and
 * detailed fishing method, and the chart type. Every member has an explicit number, so reordering
 * members leaves their values unchanged, while renumbering one changes what it maps to.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Berechnung von Abundanz, Dominanz und Biomasse
    /// </summary>
    public enum CalculationType
    {
        Standard = 0,
        Flaechenbezug = 1,
        StandardMitDison = 2
    }

    public enum BefischungHauptkategorie
    {
        EBefischung = 1,
        Netzbefischung = 2,
        AndereBefischung = 3,        
        Schnorcheln = 4
    }

    /// <summary>
    /// Methode der Befischung
    /// </summary>
    public enum Befischungsmethode
    {
        /// <summary>
        /// The values are not continuous: 12 is followed by 15, so casting 13 or 14 to this enum
        /// yields a value with no named member.
        /// </summary>
        Stellnetz = 1,
        Driftnetz = 2,        
        Uferzugnetz = 3,
        Bodenschleppnetz = 4,
        Daubel = 5,
        EBefischung = 6,
        Legleinen = 7,
        Reuse = 8,
        Schnorcheln = 9,
        Unkown = 10,
        FangWiederfang = 11,
        ElektrBodenschleppnetz = 12,
        Hydroakustik = 15,
        Kontrollbefischung = 16,
        Wiederholungsbefischung = 17,
        Nullfang = 18,
        BiologischeBonitierung = 19,
        MRS = 20
    }

    /// <summary>
    /// Diagramm-Typ
    /// </summary>
    public enum DiagramType
    {
        Abundanz = 1,
        Biomasse = 2,
        LaengenFrequenz = 3,
        LaengenGewitRelation = 4
    }
}
