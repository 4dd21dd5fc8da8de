namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// The default habitat types (HabitattypLookup codes) that BefischungDocument creates for a survey of the whole
    /// stretch (230) and of a part (240).
    /// </summary>
    public enum HabitatTypeEnum : byte
    {
        Fliessgewaesser = 230,
        Fischpass = 240
    }
}
