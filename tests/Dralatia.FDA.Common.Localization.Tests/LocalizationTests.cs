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

    // The diagram windows ask the LocalizationService for "Logo_Small.png"; it takes the Stream a provider's TryGet returns
    // and makes a BitmapImage of it. FDALocalizations finds it embedded under Images.{0}.
    [Fact]
    public void ProviderReturnsTheEmbeddedLogoAsAPngStream()
    {
        var provider = new FDALocalizations();
        Assert.True(provider.TryGet("Logo_Small.png", out var resource));
        using var stream = Assert.IsAssignableFrom<Stream>(resource);
        var header = new byte[8];
        Assert.Equal(8, stream.Read(header, 0, 8));
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A }, header);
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
