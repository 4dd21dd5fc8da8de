/*
 * Holds shared constants for data file names, extensions, dialog filters and name patterns, and
 * resolves the application directory.
 */
using System.Diagnostics;
using System.IO;

namespace Dralatia.FDA.Client;

public class Statics
{
    /// <summary>
    /// Uses the "description|pattern" form expected by file dialog filters.
    /// </summary>
    public static readonly string FILTER_DATAFILES = "FDA Datei (*.FdatX)|*.FdatX";
    public static readonly string FILE_EXTENSION_DATAFILES = ".FDatX";
    public static readonly string FILE_EXTENSION_DATAPOOLFILES = ".FTmpX";
    /// <summary>
    /// Starts with a backslash so it can be appended directly to ApplicationPath.
    /// </summary>
    public static readonly string FILE_LOOKUP = "\\data\\data.FTmpX";
    public static readonly string FILE_HELP = "\\doc\\FDA.Handbuch.pdf";
    public static readonly string PATH_TEMPLATEFILES = "Templates";
    /// <summary>
    /// The {0} and {1} placeholders are filled with string.Format.
    /// </summary>
    public static readonly string FDAT_TEMPLATE_FILENAMETMPL = "{0}.FDatX";
    public static readonly string FILE_USERCONTACTS = "UserContacts.FTmpX";
    public static readonly string FOLDER_APPLICATION = "FDA Data Collection";
    public static readonly string FOLDER_VERSION = "4.0";
    public static readonly string FDAT_TEMPLATE_FILENAME = "{0} {1}.FdatX";
    /// <summary>
    /// Custom date format giving eight digits, year then month then day.
    /// </summary>
    public static readonly string FDAT_TEMPLATE_AUF_DATE = "yyyyMMdd";
    public static readonly string COLOR_WARNING = "Yellow";

    /// <summary>
    /// Evaluated on every access as the folder of the running process's main module, with no
    /// trailing separator.
    /// </summary>
    public static string ApplicationPath => Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
}
