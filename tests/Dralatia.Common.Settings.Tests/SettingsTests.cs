/*
 * Tests of SettingsContext. Each test makes a new application name from a fresh GUID, so it starts
 * with no settings files and shares none with other runs. Values are saved through one context and
 * checked through a new LoadSettings call. Every folder the test creates is removed in finally,
 * even when an assertion fails.
 */
using Xunit;

namespace Dralatia.Common.Settings.Tests;

public class SettingsTests
{
    // Saved as the shell's SettingsService does (application name plus settings version), written, and read back by a new load.
    [Fact]
    public void SavedSettingsAreReadBackAfterReloadAcrossScopes()
    {
        // The name has two path segments, the GUID-named folder and a "4.0" folder under it, which
        // is why cleanup deletes parent folders.
        var app = Path.Combine("FDA.SettingsTest." + Guid.NewGuid().ToString("N"), "4.0");
        var userDir = Path.GetDirectoryName(SettingsContext.CreateSettingsCurrentUserPath(app));
        var allUsersDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), app);
        try
        {
            var ctx = SettingsContext.LoadSettings(app);
            // No file exists yet for this new name, so nothing was loaded; after WriteSettings the
            // second load at 641 reports true.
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
            // The values saved above only reach disk here; without this call the reload would find
            // none of them.
            ctx.WriteSettings();

            var read = SettingsContext.LoadSettings(app);
            Assert.True(read.SettingsLoaded);
            Assert.Equal("de", read.GetSetting<string>("Shell", "Localization", "CurrentCulture", ""));
            Assert.Equal(800, read.GetSettingInt("Shell", "Window", "Width", 0));
            // Zoom was stored as 1.5 and is read with a double default of 0.0, so the expected
            // value is 1.5, not a whole number.
            Assert.Equal(1.5, read.GetSettingInt("Shell", "Window", "Zoom", 0.0));
            Assert.True(read.GetSettingBool("Shell", "Window", "Maximized", false));
            // The saved list comes back with both entries in their original order.
            Assert.Equal(["a.FDatX", "b.FDatX"], read.GetSetting<List<string>>("Shell", "Files", "Recent"));
            // If the all-users save was refused, nothing was stored under Templates, so the
            // default "-" is expected instead.
            Assert.Equal(ctx.AllUsersFileWriteable ? "C:\\Vorlagen" : "-", read.GetSetting("Shell", "Paths", "Templates", "-"));

            // A missing key, and a stored object read as an incompatible type, give the default.
            Assert.Equal("-", read.GetSetting("Shell", "Window", "Missing", "-"));
            Assert.Equal("-", read.GetSetting("Shell", "Files", "Recent", "-"));
            read.DeleteSetting("Shell", "Window", "Width");
            // Once Width is deleted, the stored 800 is gone and the default 7 is returned.
            Assert.Equal(7, read.GetSettingInt("Shell", "Window", "Width", 7));
        }
        finally
        {
            // Deleting each folder's parent removes the GUID-named level as well as the "4.0"
            // folder, at least for the all-users path.
            foreach (var dir in new[] { userDir, allUsersDir })
                if (Directory.Exists(Path.GetDirectoryName(dir))) Directory.Delete(Path.GetDirectoryName(dir), true);
        }
    }

    // A definitions file next to the assembly gives defaults; an int there is read by the double getter, and saving null over it clears it.
    [Fact]
    public void DefinitionsNextToTheAssemblyAreReadAndANullSaveClearsTheValue()
    {
        var app = "FDA.SettingsTest." + Guid.NewGuid().ToString("N");
        // The file sits in the assembly's folder, which other runs also use, so finally deletes
        // it.
        var definitions = Path.Combine(Path.GetDirectoryName(typeof(SettingsContext).Assembly.Location)!, "Definitions2.xml");
        File.WriteAllText(definitions,
            "<ArrayOfSettingsItem xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
            "<SettingsItem><IsSerialized>false</IsSerialized><Group1>Shell</Group1><Group2>Window</Group2><Attribute>PositionWidth</Attribute>" +
            "<Data xsi:type=\"xsd:int\">800</Data><Scope>System</Scope></SettingsItem></ArrayOfSettingsItem>");
        try
        {
            var ctx = SettingsContext.LoadSettings(app);
            // The definition stores PositionWidth as xsd:int 800, and reading it with a double
            // default of 0.0 gives 800.0.
            Assert.Equal(800.0, ctx.GetSettingInt("Shell", "Window", "PositionWidth", 0.0));
            // The cast to object picks the object overload, so null is stored as the value.
            ctx.SaveSetting(ScopeSetting.CurrentUser, "Shell", "Window", "PositionWidth", (object)null);
            Assert.Equal(0.0, ctx.GetSettingInt("Shell", "Window", "PositionWidth", 0.0));
        }
        finally
        {
            File.Delete(definitions);
            // Here the name is a single segment, so the folders themselves are deleted rather than
            // their parents.
            foreach (var dir in new[] { Path.GetDirectoryName(SettingsContext.CreateSettingsCurrentUserPath(app)), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), app) })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }

    // A current-user file that cannot be read is left as it is by the next write, and saves still go through.
    [Fact]
    public void UnreadableUserFileIsNotOverwritten()
    {
        var app = "FDA.SettingsTest." + Guid.NewGuid().ToString("N");
        var userFile = SettingsContext.CreateSettingsCurrentUserPath(app);
        Directory.CreateDirectory(Path.GetDirectoryName(userFile)!);
        // The elements are never closed, so the file is not valid XML and cannot be read.
        File.WriteAllText(userFile, "<ArrayOfSettingsItem><SettingsItem>");
        try
        {
            var ctx = SettingsContext.LoadSettings(app);
            ctx.SaveSetting(ScopeSetting.CurrentUser, "Shell", "Localization", "CurrentCulture", "de");
            ctx.WriteSettings();
            // The file must still hold exactly the broken text after the write.
            Assert.Equal("<ArrayOfSettingsItem><SettingsItem>", File.ReadAllText(userFile));
        }
        finally
        {
            foreach (var dir in new[] { Path.GetDirectoryName(userFile), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), app) })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }
}
