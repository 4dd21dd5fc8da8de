namespace Dralatia.Avalon.ExtensionFramework.Services;

public interface ILocalizationService
{
    /// <summary>
    /// The culture chosen by the user; it takes effect at the next start.
    /// </summary>
    string SelectedCulture { get; set; }

    /// <summary>
    /// Culture codes and their display names.
    /// </summary>
    Dictionary<string, string> AvailableCultures { get; }

    string ApplicationTitle { get; }

    string GetString(string keyName);

    object GetObject(string keyName);
}
