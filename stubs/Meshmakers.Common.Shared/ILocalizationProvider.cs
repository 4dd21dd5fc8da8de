// Stand-in for the outside library Meshmakers.Common.Shared (not served by any registry):
// only the members this program calls, written from its callers.
using System.Globalization;

namespace Meshmakers.Common.Shared.Localization
{
    /// <summary>A source of localized strings and images, asked in order of Priority.</summary>
    public interface ILocalizationProvider
    {
        int Priority { get; }

        string GetString(string keyName);

        bool TryGet(string keyName, out object resource);

        void SetCulture(CultureInfo cultureInfo);
    }
}
