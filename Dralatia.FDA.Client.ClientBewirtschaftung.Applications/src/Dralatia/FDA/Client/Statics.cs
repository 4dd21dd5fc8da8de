/*
 * Shared constants for the file filter, extensions, data, help and template file names, plus the
 * folder of the running executable.
 */
using System.IO;

// ReSharper disable ArrangeTypeModifiers
// ReSharper disable UnusedMember.Local
namespace Dralatia.FDA.Client
{
   class Statics
   {
      #region File Locations
      // files
      public static readonly string FILTER_DATAFILES = "FDA Datei (*.FdatX)|*.FdatX";
      public static readonly string FILE_EXTENSION_DATAFILES = ".FDatX";
      public static readonly string FILE_EXTENSION_DATAPOOLFILES = ".FTmpX";

      /// <summary>
      /// The leading backslash suits plain concatenation with ApplicationPath; Path.Combine would
      /// treat it as rooted and drop the folder.
      /// </summary>
      public static readonly string FILE_LOOKUP = @"\data\data.FTmpX";
      public static readonly string FILE_HELP = @"\doc\FDA.Handbuch.pdf";

      // paths
      public static readonly string PATH_TEMPLATEFILES = @"Templates";
      /// <summary>
      /// Format pattern where {0} is the base name, so "Revier" gives "Revier.FDatX".
      /// </summary>
      public static readonly string FDAT_TEMPLATE_FILENAMETMPL = "{0}.FDatX";
      public static readonly string FILE_USERCONTACTS = "UserContacts.FTmpX";
      public static readonly string FOLDER_APPLICATION = "FDA Data Collection";
      public static readonly string FOLDER_VERSION = "4.0";
      public static readonly string FDAT_TEMPLATE_FILENAME = "{0} {1}.FdatX";
      public static readonly string FDAT_TEMPLATE_AUF_DATE = "yyyyMMdd";

      public static string ApplicationPath
      {
         get
         {
            // Taken from the current process's main module, so it is the executable's folder, not
            // the working directory.
            return Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
         }
      }
      #endregion

      // Colors
      public static readonly string COLOR_WARNING = "Yellow";
   }
}
