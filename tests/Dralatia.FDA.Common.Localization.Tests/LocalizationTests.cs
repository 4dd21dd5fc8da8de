using System.Globalization;
using System.Reflection;
using AvalonDemo.Localization;
using Xunit;

namespace Dralatia.FDA.Common.Localization.Tests;

public class LocalizationTests
{
    // The provider the shell's LocalizationService composes: no embedded image under the key, so the string table answers.
    [Fact]
    public void ProviderFindsStringsForTheNeutralCultureAndFallsBackToIt()
    {
        var provider = new FDALocalizations();
        foreach (var culture in new[] { CultureInfo.InvariantCulture, new CultureInfo("de-AT"), new CultureInfo("en") })
        {
            provider.SetCulture(culture);
            Assert.True(provider.TryGet("General_AppName", out var name));
            Assert.Equal("FDA Data Collection", name);
            Assert.Equal("Bitte Wert eingeben", provider.GetString("StreamValidatorAndereMethodenDetails_BitteWerteingeben"));
        }
        Assert.False(provider.TryGet("NoSuchKey", out var missing));
        Assert.Null(missing);
        Assert.Equal("Ein unbekannter Fehler ist aufgetreten: x", string.Format(Resources.General_UnknownError, "x"));
    }

    [Fact]
    public void EveryResourcesPropertyHasAString()
    {
        var empty = typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string) && string.IsNullOrEmpty((string)p.GetValue(null)))
            .Select(p => p.Name);
        Assert.Empty(empty);
    }
}
