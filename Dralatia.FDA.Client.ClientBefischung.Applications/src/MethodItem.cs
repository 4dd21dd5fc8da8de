using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications;

/// <summary>
/// An entry of the method list of the Befischung grid: its display name and the method.
/// </summary>
public class MethodItem
{
    public MethodItem(string name, Befischungsmethode methode)
    {
        Name = name;
        Methode = methode;
    }

    public string Name { get; }

    public Befischungsmethode Methode { get; }
}
