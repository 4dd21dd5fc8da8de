/*
 * Looks up text by key in one culture, fixed at construction; building the provider also switches
 * the calling thread to that culture.
 */
using System.Globalization;
using System.Threading;
using Dralatia.FDA.Common.Localization;

namespace Dralatia.FDA.Common.ObjectModel
{
   public class CultureLocalizationProvider : ILocalizationProvider
   {
      private readonly CultureInfo m_culture;

      public CultureLocalizationProvider(string cultureName)
      {
         // An unknown culture name throws here, before the thread's cultures are changed.
         m_culture = new CultureInfo(cultureName);
         // Later culture-sensitive formatting and resource lookups on this thread then follow this
         // culture.
         Thread.CurrentThread.CurrentCulture = m_culture;
         Thread.CurrentThread.CurrentUICulture = m_culture;
      }

      public string GetString(string keyName)
      {
         return Resources.ResourceManager.GetString(keyName, m_culture);
      }
   }
}
