/*
 * Resolves localized strings and images by asking the composed localization providers in ascending
 * priority order, and manages which culture is active. The constructor reads an optional debug
 * key-length limit from app settings and then runs InitializeCultures. InitializeCultures reads
 * the comma-separated language list, restores the saved culture, applies it to the current thread,
 * fills the language map and hands the thread's UI culture to every provider. Lookups turn stream
 * results into bitmap images. In debug mode they replace text with the bracketed key followed by
 * its format placeholders.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Media.Imaging;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.Localization;
using Meshmakers.Common.Shared;
using Meshmakers.Common.Shared.Localization;

namespace Dralatia.Avalon.Applications.Services
{
    [Export(typeof(ILocalizationService))]
    [Shared]
  internal class LocalizationService : ILocalizationService
  {
    #region Fields

    private readonly ISettingsService m_settingsService;

    /// <summary>
    /// OrderBy is deferred, so the injected array is re-sorted each time this is enumerated, and
    /// the lowest Priority value is consulted first.
    /// </summary>
    private readonly IEnumerable<ILocalizationProvider> m_localizationProviders;
    /// <summary>
    /// Holds the culture code read from settings; it is an empty string when none was saved.
    /// </summary>
    private string m_selectedCulture;
    /// <summary>
    /// Keys are culture codes; values are the display names looked up under General_Language_ plus
    /// the code.
    /// </summary>
    private readonly Dictionary<string, string> m_availableCultureList; //the list of all available cultures in the system

    /// <summary>
    /// Set only when the saved culture is "debug" and that exact entry is in the configured list.
    /// </summary>
    private bool m_debug;

    private int m_maxLength = 40;
    #endregion

    #region Constructors

    [ImportingConstructor]
    public LocalizationService(ISettingsService settingsService, [ImportMany] ILocalizationProvider[] localizationExtensions)
    {
      m_settingsService = settingsService;
      m_availableCultureList = new Dictionary<string, string>();

      var maxLength = ConfigurationManager.AppSettings.Get("DebugResources_MaxLength");
      if (!string.IsNullOrEmpty(maxLength))
      {
        // A non-numeric setting makes Convert.ToInt32 throw, so construction fails.
        m_maxLength = Convert.ToInt32(maxLength);
      }

      m_localizationProviders = localizationExtensions.OrderBy(x => x.Priority);

      // Must run after the providers are assigned, because it calls GetString, which iterates
      // them.
      InitializeCultures();
    }

    #endregion 

    #region Properties

    public string SelectedCulture
    {
      get { return m_selectedCulture; }
      set
      {
        if (m_selectedCulture != value)
        {
          // The setter only persists the code; thread culture and providers are changed only in
          // InitializeCultures, which runs from the constructor.
          m_settingsService.SaveSetting("Shell", "Localization", "CurrentCulture", value);
          m_selectedCulture = value;
        }
      }
    }

    public Dictionary<string, string> AvailableCultures => m_availableCultureList;

    public string ApplicationTitle => GetString("General_AppName");

    #endregion

    #region Private Methods

    /// <summary>
    /// Initialize resource. Make the query of available cultures in this time.
    /// </summary>
    private void InitializeCultures()
    {
      var langList = ConfigurationManager.AppSettings.Get("AvailableLanguages");
      m_availableCultureList.Clear();

      m_selectedCulture = m_settingsService.GetSetting<string>("Shell", "Localization", "CurrentCulture", "");

      if (langList != null)
      {
        var cultureCodes = langList.Split(',');

        if (!string.IsNullOrEmpty(m_selectedCulture))
        {
          // decide which culture should be initially set
          // if selected is contained in the culture code list, set this culture
          if (cultureCodes.Contains(m_selectedCulture))
          {
            if (string.Compare(m_selectedCulture, "debug", StringComparison.OrdinalIgnoreCase) == 0)
            {
              // Debug mode is decided before the loop below, so the language display names already
              // come out as bracketed keys.
              m_debug = true;
            }
            else
            {
              Thread.CurrentThread.CurrentCulture = new CultureInfo(m_selectedCulture);
              Thread.CurrentThread.CurrentUICulture = new CultureInfo(m_selectedCulture);
            }
          }
        }

        foreach (var cultureCode in cultureCodes)
        {
          // Skips empty entries such as the one in "en,,de". A duplicate code makes Dictionary.Add
          // throw.
          if (string.IsNullOrEmpty(cultureCode)) continue;
          m_availableCultureList.Add(cultureCode, GetString("General_Language_" + cultureCode));
        }
      }
      else
      {
        // Without a configured list, the parent of the thread culture is used; for example, en-US
        // gives "en".
        var currentCulture = Thread.CurrentThread.CurrentCulture.Parent.IetfLanguageTag;
        m_availableCultureList.Add(currentCulture, GetString("General_Language_" + currentCulture));
      }

      foreach (var localizationExtension in m_localizationProviders)
      {
        localizationExtension.SetCulture(Thread.CurrentThread.CurrentUICulture);
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Gets String.
    /// </summary>
    /// <param name="keyName">Name of key.</param>
    /// <returns>Resource value.</returns>
    public string GetString(string keyName)
    {
      ArgumentValidation.ValidateString("keyName", keyName);

      // A key no provider supplies yields null. A non-string value, such as an image, makes this
      // cast throw.
      return (string) GetObject(keyName);
    }

    public object GetObject(string keyName)
    {
      ArgumentValidation.ValidateString("keyName", keyName);

      object retVal = null;

      foreach (var localizationExtension in m_localizationProviders)
      {
        // The first provider that reports success wins, and the rest are not asked.
        if (localizationExtension.TryGet(keyName, out retVal))
        {
          break;
        }
      }

      if (retVal is Stream stream)
      {
        var image = new BitmapImage();
        image.BeginInit();
        image.StreamSource = stream;
        image.EndInit();

        return image;
      }

      // Debug substitution applies only to string values; images and other objects pass through
      // unchanged.
      if (m_debug && retVal is string stringValue)
      {
        var extendedKeyName = keyName;

        // Shorten the key name if too long
        if (keyName.Length > m_maxLength)
        {
          //Shorten the beginning and the end a bit
          var delMaxlength = keyName.Length - m_maxLength;
          // Example: a 50-character key with a limit of 40 gives delMaxlength 10 and start
          // (50-10)/2 = 20. Characters 20 to 29 are replaced by "...", which leaves 43 characters.
          var startIndexForDelete = (keyName.Length - delMaxlength) / 2;

          extendedKeyName = keyName.Remove(startIndexForDelete, delMaxlength);
          extendedKeyName = extendedKeyName.Insert(startIndexForDelete, "...");
        }

        // add placeholders
        int number;
        // Counts consecutive placeholders from {0} and stops at the first gap. "{0} of {1}" gives
        // "[Key {0} {1}]", so callers' string.Format still succeeds, while "{1}" alone adds
        // nothing.
        for (number = 0; stringValue.Contains(string.Format("{{{0}}}", number)); number++)
        {
          extendedKeyName += string.Format(" {{{0}}}", number);
        }

        return "[" + extendedKeyName + "]";
      }

      return retVal;
    }
    #endregion
  }
}
