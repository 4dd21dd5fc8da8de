using Xunit;

namespace Dralatia.Common.Settings.Tests;

public class SettingsTests
{
    // Saved as the shell's SettingsService does (application name plus settings version), written, and read back by a new load.
    [Fact]
    public void SavedSettingsAreReadBackAfterReloadAcrossScopes()
    {
        var app = Path.Combine("FDA.SettingsTest." + Guid.NewGuid().ToString("N"), "4.0");
        var userDir = Path.GetDirectoryName(SettingsContext.CreateSettingsCurrentUserPath(app));
        var allUsersDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), app);
        try
        {
            var ctx = SettingsContext.LoadSettings(app);
            Assert.False(ctx.SettingsLoaded);
            ctx.SaveSetting(ScopeSetting.CurrentUser, "Shell", "Localization", "CurrentCulture", "de");
            ctx.SaveSetting(ScopeSetting.CurrentUser, "Shell", "Window", "Width", 800);
            ctx.SaveSetting(ScopeSetting.CurrentUser, "Shell", "Window", "Zoom", 1.5);
            ctx.SaveSetting(ScopeSetting.CurrentUser, "Shell", "Window", "Maximized", true);
            ctx.SaveSetting(ScopeSetting.CurrentUser, "Shell", "Files", "Recent", (object)new List<string> { "a.FDatX", "b.FDatX" });
            // The all-users file needs rights on the machine-wide folder; without them the save is refused.
            if (ctx.AllUsersFileWriteable)
                ctx.SaveSetting(ScopeSetting.AllUsers, "Shell", "Paths", "Templates", "C:\\Vorlagen");
            else
                Assert.Throws<SettingsException>(() => ctx.SaveSetting(ScopeSetting.AllUsers, "Shell", "Paths", "Templates", "C:\\Vorlagen"));
            ctx.WriteSettings();

            var read = SettingsContext.LoadSettings(app);
            Assert.True(read.SettingsLoaded);
            Assert.Equal("de", read.GetSetting<string>("Shell", "Localization", "CurrentCulture", ""));
            Assert.Equal(800, read.GetSettingInt("Shell", "Window", "Width", 0));
            Assert.Equal(1.5, read.GetSettingInt("Shell", "Window", "Zoom", 0.0));
            Assert.True(read.GetSettingBool("Shell", "Window", "Maximized", false));
            Assert.Equal(["a.FDatX", "b.FDatX"], read.GetSetting<List<string>>("Shell", "Files", "Recent"));
            Assert.Equal(ctx.AllUsersFileWriteable ? "C:\\Vorlagen" : "-", read.GetSetting("Shell", "Paths", "Templates", "-"));

            // A missing key, and a stored object read as an incompatible type, give the default.
            Assert.Equal("-", read.GetSetting("Shell", "Window", "Missing", "-"));
            Assert.Equal("-", read.GetSetting("Shell", "Files", "Recent", "-"));
            read.DeleteSetting("Shell", "Window", "Width");
            Assert.Equal(7, read.GetSettingInt("Shell", "Window", "Width", 7));
        }
        finally
        {
            foreach (var dir in new[] { userDir, allUsersDir })
                if (Directory.Exists(Path.GetDirectoryName(dir))) Directory.Delete(Path.GetDirectoryName(dir), true);
        }
    }
}
