// Stand-in for the outside library Meshmakers.Common.Shared (not served by any registry):
// only the members this program calls, written from its callers.
using System.Globalization;
using System.Reflection;

namespace Meshmakers.Common.Shared.Localization
{
    /// <summary>
    /// Base of a provider: finds an embedded resource whose manifest name is built from
    /// <c>imageNameFormat</c> and the key; derived classes add their string tables.
    /// </summary>
    public abstract class LocalizationProviderBase : ILocalizationProvider
    {
        private readonly Assembly m_assembly;
        private readonly string m_imageNameFormat;

        protected LocalizationProviderBase(Assembly assembly, string imageNameFormat)
        {
            m_assembly = assembly;
            m_imageNameFormat = imageNameFormat;
        }

        protected CultureInfo CurrentCultureInfo { get; private set; } = CultureInfo.CurrentUICulture;

        public virtual int Priority => 0;

        public virtual void SetCulture(CultureInfo cultureInfo)
        {
            CurrentCultureInfo = cultureInfo;
        }

        public virtual bool TryGet(string keyName, out object resource)
        {
            resource = null;
            if (string.IsNullOrEmpty(keyName) || string.IsNullOrEmpty(m_imageNameFormat))
            {
                return false;
            }
            var stream = m_assembly.GetManifestResourceStream(string.Format(CultureInfo.InvariantCulture, m_imageNameFormat, keyName));
            resource = stream;
            return stream != null;
        }

        public string GetString(string keyName)
        {
            return TryGet(keyName, out var resource) ? resource as string : null;
        }
    }
}
