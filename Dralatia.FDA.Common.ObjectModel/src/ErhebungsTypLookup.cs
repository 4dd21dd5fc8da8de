/*
 * A lookup entity keyed by a byte Code, with German and English texts. Its values are held in
 * PropertyItem objects registered in the base class collections rather than in fields. The
 * constructor registers each item and hooks its change events. The accessors read and write items
 * by name, and Text chooses one language from the current thread's UI culture.
 */
using System.Diagnostics;
using System.Threading;

namespace Dralatia.FDA.Common.ObjectModel
{
   /// <summary> 
   /// There are no comments for ErhebungsTypLookup in the schema. 
   /// </summary>
   [DebuggerDisplay("[ErhebungsTypLookup] Code={Code}, State={State}")] 
   public class ErhebungsTypLookup 
      : EntityBase
   {
      public ErhebungsTypLookup()
      {
         // Code is the only item also added to m_keys, which makes it the entity's key.
         PropertyItem propertyItem = new PropertyItem(this, "Code", typeof(System.Byte), true, true, true);
         // Every item routes its changing and changed events to the same pair of handlers, so
         // edits to any property reach them.
         propertyItem.PropertyChanging += OnPropertyItemValueChanging;
         propertyItem.PropertyChanged += OnPropertyItemValueChanged;
         m_keys.Add(propertyItem);
         m_properties.Add("Code", propertyItem);

         propertyItem = new PropertyItem(this, "TextDE", typeof(System.String), false, true, false);
         propertyItem.PropertyChanging += OnPropertyItemValueChanging;
         propertyItem.PropertyChanged += OnPropertyItemValueChanged;
         m_properties.Add("TextDE", propertyItem);

         propertyItem = new PropertyItem(this, "TextEN", typeof(System.String), false, false, false);
         propertyItem.PropertyChanging += OnPropertyItemValueChanging;
         propertyItem.PropertyChanged += OnPropertyItemValueChanged;
         m_properties.Add("TextEN", propertyItem);
      }

      public System.Byte Code
      {
         get
         {
            // The cast unboxes Value, so it throws unless Value holds a boxed byte.
            return (System.Byte)this.m_properties["Code"].Value;
         }
         set
         {
            this.m_properties["Code"].Value = value;
         }
      }

      public System.String TextDE
      {
         get
         {
            return (System.String)this.m_properties["TextDE"].Value;
         }
         set
         {
            this.m_properties["TextDE"].Value = value;
         }
      }

      public System.String TextEN
      {
         get
         {
            return (System.String)this.m_properties["TextEN"].Value;
         }
         set
         {
            this.m_properties["TextEN"].Value = value;
         }
      }

      /// <summary>
      /// Text stores nothing of its own; it only redirects to TextDE or TextEN.
      /// </summary>
      [DoNotSerialize]
      public System.String Text
      {
         get
         {
            // For example, "de-CH" matches through its parent "de", while "en-US" and the
            // invariant culture fall through to English.
            if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
            {
               return TextDE;
            }

            return TextEN;
         }
         set
         {
            // The setter uses the same test as the getter, so a value written through Text reads
            // back under the same culture.
            if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de" || Thread.CurrentThread.CurrentUICulture.Parent.IetfLanguageTag == "de")
            {
               TextDE = value;
               return;
            }

            TextEN = value;
         }
      }
   } // ErhebungsTypLookup 
} // Dralatia.FDA.Common.ObjectModel
