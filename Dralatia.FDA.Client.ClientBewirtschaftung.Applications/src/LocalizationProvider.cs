/*
 * Adapts ILocalizationService to two ILocalizationProvider interfaces, passing string lookups
 * through to the service.
 */
using System.Globalization;
using Meshmakers.Common.Shared.Localization;
using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications
{
   public class LocalizationProvider : ILocalizationProvider, Dralatia.FDA.Common.ObjectModel.ILocalizationProvider
   {
      private readonly ILocalizationService m_localizationService;

      public LocalizationProvider (ILocalizationService localizationService)
      {
         m_localizationService = localizationService;
      }

      #region Implementation of ILocalizationProvider

      /// <summary>
      /// Ignores the culture; the service's own lookup is used unchanged.
      /// </summary>
      public void SetCulture(CultureInfo cultureInfo)
      {
      }

      /// <summary>
      /// Always fails with a null resource, so callers asking for object resources get nothing
      /// here.
      /// </summary>
      public bool TryGet(string keyName, out object resource)
      {
         resource = null;
         return false;
      }

      public string GetString(string keyName)
      {
         return m_localizationService.GetString(keyName);
      }

      /// <summary>
      /// Has neither setter nor initializer, so it stays 0.
      /// </summary>
      public int Priority { get; }

      #endregion
   }
}
