/*
 * Looks up text by key in the calling thread's current UI culture, since no culture is passed.
 */
using Dralatia.FDA.Common.Localization;

namespace Dralatia.FDA.Common.ObjectModel
{
   public class DefaultLocalizationProvider : ILocalizationProvider
   {
      public string GetString(string keyName)
      {
         return Resources.ResourceManager.GetString(keyName);
      }
   }
}
