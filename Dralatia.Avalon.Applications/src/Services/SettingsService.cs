/*
 * Exposes a settings store as ISettingsService, as one shared instance, by forwarding each read
 * and write to a SettingsContext. The context is loaded once in the constructor from a location
 * built by combining two appSettings entries as a path. The same path is used to report the
 * current user's settings path. Saves go to the current-user scope, and WriteSettings forwards to
 * the context's write.
 */
using System.Composition;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Common.Settings;
using System.Configuration;
using System.IO;
using SettingsContext = Dralatia.Common.Settings.SettingsContext;
using WindowsModel = Dralatia.Avalon.ExtensionFramework.Model;

namespace Dralatia.Avalon.Applications.Services;

[Export(typeof(ISettingsService))]
[Shared]
class SettingsService : ISettingsService
{
    #region Variables

    private SettingsContext m_oSettings;

    #endregion

    #region construction

    public SettingsService()
    {
        // Both InternalAppName and SettingsVersion must be present in the configuration: a missing
        // key reads as null, and Path.Combine then throws. For example, the values A and 2 give
        // A\2 on Windows.
        m_oSettings = SettingsContext.LoadSettings(Path.Combine(ConfigurationManager.AppSettings["InternalAppName"], ConfigurationManager.AppSettings["SettingsVersion"]));
    }

    #endregion

    public T GetSetting<T>(string group1, string group2, string attribute, T defValue) where T : class
    {
        return m_oSettings.GetSetting<T>(group1, group2, attribute, defValue);
    }

    public bool GetSettingBoolean(string group1, string group2, string attribute, bool defValue)
    {
        return m_oSettings.GetSettingBool(group1, group2, attribute, defValue);
    }

    public double GetSetting(string group1, string group2, string attribute, double defValue)
    {
        return m_oSettings.GetSettingInt(group1, group2, attribute, defValue);
    }

    public void SaveSetting(string group1, string group2, string attribute, object val)
    {
        m_oSettings.SaveSetting(ScopeSetting.CurrentUser, group1, group2, attribute, val);
    }

    public void SaveSetting(string group1, string group2, string attribute, bool val)
    {
        m_oSettings.SaveSetting(ScopeSetting.CurrentUser, group1, group2, attribute, val);
    }

    public void WriteSettings()
    {
        m_oSettings.WriteSettings();
    }

    public string GetSettingsCurrentUserPath()
    {
        return SettingsContext.CreateSettingsCurrentUserPath(Path.Combine(ConfigurationManager.AppSettings["InternalAppName"], ConfigurationManager.AppSettings["SettingsVersion"]));
    }
}
