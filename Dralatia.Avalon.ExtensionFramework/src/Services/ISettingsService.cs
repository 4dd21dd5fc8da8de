namespace Dralatia.Avalon.ExtensionFramework.Services;

/// <summary>
/// The user's settings, addressed by two group names and an attribute name.
/// </summary>
public interface ISettingsService
{
    T GetSetting<T>(string group1, string group2, string attribute, T defValue) where T : class;

    bool GetSettingBoolean(string group1, string group2, string attribute, bool defValue);

    double GetSetting(string group1, string group2, string attribute, double defValue);

    void SaveSetting(string group1, string group2, string attribute, object val);

    void SaveSetting(string group1, string group2, string attribute, bool val);

    void WriteSettings();

    string GetSettingsCurrentUserPath();
}
