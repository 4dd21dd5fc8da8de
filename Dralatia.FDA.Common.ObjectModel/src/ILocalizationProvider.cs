/*
 * Contract shared by both providers: return translated text for a key.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
   public interface ILocalizationProvider
   {
      string GetString(string keyName);
   }
}
