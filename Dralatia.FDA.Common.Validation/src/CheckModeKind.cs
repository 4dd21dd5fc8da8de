/*
 * Selects check strictness: Alles (value 1) switches on the strict blocks in the validators.
 */
namespace Dralatia.FDA.Common.Validation
{
    public enum CheckModeKind
    {
        MinQualitativDaten = 0,
        Alles,
    }
}
