/*
 * Shared localization provider: lookups go first to the base class, which is given this assembly
 * and a name pattern with a {0} placeholder, and then fall back to the assembly's resource table.
 */
using System.Composition;
using System.Windows;
using Dralatia.Avalon.Localization;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.Avalon.Applications.Localization
{
    /// <summary>
    /// Provider for common localizations
    /// </summary>
    [Export(typeof(ILocalizationProvider))]
    [Shared]
    public class CommonLocalizations : LocalizationProviderBase
    {
        public CommonLocalizations() : base(typeof(Resources).Assembly, "Dralatia.Avalon.Localization.Images.{0}")
        {
        }

        public override bool TryGet(string keyName, out object resource)
        {
            if (base.TryGet(keyName, out resource))
            {
                return true;
            }
            
            // GetObject returns null for a missing key, so TryGet then reports false and leaves
            // the resource null.
            resource = Resources.ResourceManager.GetObject(keyName, CurrentCultureInfo);
            return resource != null;
        }
        public override int Priority => 99;
    }
}
