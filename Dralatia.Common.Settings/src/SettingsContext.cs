/*
 * Keeps application preferences in one in-memory list of items, each keyed by two group strings
 * and an attribute, loaded from up to three XML files and written back by scope. LoadSettings
 * builds the file paths, and ReadDocument reads the definitions, all-users and current-user files
 * in that order, so an item read later replaces an earlier one with the same key. The SaveSetting
 * overloads all go through AddSetting. AddSetting checks the writability flags set at load time,
 * JSON-encodes values that are not string, int, double, bool or byte arrays, and replaces any item
 * with the same key whatever its scope. The GetSetting overloads go through FindSetting and
 * Object_Deserialize, and WriteSettings splits the list by scope into separate files.
 */
namespace Dralatia.Common.Settings
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Text.Json;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Enum for the scope of settings
    /// </summary>
    public enum ScopeSetting
    {
        /// <summary>
        /// System Scope
        /// </summary>
        System = 1,

        /// <summary>
        /// All Users Scope
        /// </summary>
        AllUsers = 2,

        /// <summary>
        /// Current User Scope
        /// </summary>
        /// <value>
        /// The current user.
        /// </value>
        CurrentUser = 3
    }

    /// <summary>
    /// Context of all settings
    /// </summary>
    public class SettingsContext
    {
        /// <summary>
        /// Name of the user path settings file
        /// </summary>
        private const string USER_SETTINGS_FILE_NAME = "UserSettings2.xml";

        /// <summary>
        /// Name of the all user path settings file
        /// </summary>
        private const string COMMON_SETTINGS_FILE_NAME = "CommonSettings2.xml";

        /// <summary>
        /// Name of the setting definitions file
        /// </summary>
        private const string DEFINITIONS_FILE_NAME = "Definitions2.xml";

        /// <summary>
        /// True if a valid user settings file was found, else False
        /// </summary>
        private bool _settingsFound;

        #region Private Static Readonly Fields

        /// <summary>
        /// Path for the User settings file
        /// </summary>
        private static readonly string UserAllUserPath;

        /// <summary>
        /// Path for the session settings file
        /// </summary>
        private static readonly string UserCurrentUserPath;

        /// <summary>
        /// Path for the user definition groups file
        /// </summary>
        private static readonly string UserDefinitionPath;

        #endregion Private Static Readonly Fields

        #region Private Fields

        /// <summary>
        /// Name of this application
        /// </summary>
        private readonly string _applicationName;

        /// <summary>
        /// True if the all user settings are writable;
        /// Else False
        /// </summary>
        private bool _settingsAllUsersWriteable = true;

        /// <summary>
        /// True if the user settings are writable;
        /// Else False
        /// </summary>
        private bool _settingsCurrentUserWriteable = true;

        /// <summary>
        /// True if a settings file failed to read at load, so the user files are not overwritten
        /// </summary>
        private bool _settingsReadFailed;

        /// <summary>
        /// Holds all settings
        /// </summary>
        private readonly List<SettingsItem> _settingsItems = new List<SettingsItem>();

        #endregion Private Fields

        #region .ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsContext" /> class.
        /// </summary>
        private SettingsContext(string applicationName)
        {
            // Only the application name is set here; the item list starts empty and both
            // writability flags start true until ReadDocument tests the files.
            _applicationName = applicationName;
        }

        #endregion .ctors

        #region Public Methods

        /// <summary>
        /// Creates the Session Settings Path
        /// </summary>
        /// <returns>the path</returns>
        public static string CreateSettingsCurrentUserPath(string applicationName)
        {
            // When the static path is null or empty, the roaming application data folder is joined
            // with the application name and UserSettings2.xml, e.g. the application data folder,
            // then MyApp, then UserSettings2.xml for applicationName MyApp.
            return string.IsNullOrEmpty(UserCurrentUserPath)
                       ? Path.Combine(
                           Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                           applicationName,
                           USER_SETTINGS_FILE_NAME)
                       : UserCurrentUserPath;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Creates the All User Settings Path
        /// </summary>
        /// <returns>the path</returns>
        private static string CreateSettingsAllUserPath(string applicationName)
        {
            // Uses the machine-wide application data folder shared by all users, so writing here
            // can need rights the current user lacks; IsWriteable reports that at load time.
            return string.IsNullOrEmpty(UserAllUserPath)
                       ? Path.Combine(
                           Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                           applicationName,
                           COMMON_SETTINGS_FILE_NAME)
                       : UserAllUserPath;
        }

        /// <summary>
        /// Create the path for the definitions settings file
        /// </summary>
        /// <returns></returns>
        private static string CreateSettingsDefinitionsPath()
        {
            // Appends the definitions file name to the folder of the local file path taken from the
            // executing assembly's CodeBase URI; unlike the other two paths, the application name
            // plays no part.
            return string.IsNullOrEmpty(UserDefinitionPath)
                       ? Path.Combine(
                           Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath),
                           DEFINITIONS_FILE_NAME)
                       : UserDefinitionPath;
        }

        /// <summary>
        /// Read Settings
        /// </summary>
        /// <returns>List of settings</returns>
        public static SettingsContext LoadSettings(string applicationName)
        {
            // All three paths are built before reading and passed in the order current user, all
            // users, definitions, which differs from the order ReadDocument reads them in.
            string filePathSettingsAllUsers = CreateSettingsAllUserPath(applicationName);
            string filePathSettingsDefinitions = CreateSettingsDefinitionsPath();
            string filePathSettingsCurrentUser = CreateSettingsCurrentUserPath(applicationName);

            // Never returns null: ReadDocument swallows read errors and returns a context holding
            // whatever items were read before the failure.
            return ReadDocument(applicationName,
                                filePathSettingsCurrentUser,
                                filePathSettingsAllUsers,
                                filePathSettingsDefinitions);
        }

        /// <summary>
        /// Delete a setting by three key values
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attr">attribute identifier</param>
        public void DeleteSetting(string group1, string group2, string attr)
        {
            // Removes only the first item matching all three keys, whatever its scope, and does
            // nothing if none matches; the files change only on the next WriteSettings.
            RemoveSetting(group1, group2, attr);
        }

        /// <summary>
        /// Save the Settings in four keys and an byte array
        /// adds the data to the intern settings list
        /// </summary>
        /// <param name="scope">scope of settings</param>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="val">array of bytes</param>
        public void SaveSetting(ScopeSetting scope, string group1, string group2, string attribute, byte[] val)
        {
            // AddSetting stores byte arrays unencoded rather than as JSON, so GetSettingByte gets
            // the same array back.
            AddSetting(scope, group1, group2, attribute, val);
        }

        /// <summary>
        /// Save the Settings in four keys and an object
        /// adds the data to the intern settings list
        /// </summary>
        /// <param name="scope">scope of settings</param>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="val">the object with the setting value</param>
        public void SaveSetting(ScopeSetting scope, string group1, string group2, string attribute, object val)
        {
            // Any object whose runtime type is not one of the five simple types is JSON-encoded by
            // AddSetting; a boxed int passed here is still stored unencoded, because the check
            // uses the runtime type.
            AddSetting(scope, group1, group2, attribute, val);
        }

        /// <summary>
        /// Save the Settings in four keys and an integer
        /// adds the data to the intern settings list
        /// </summary>
        /// <param name="scope">scope of settings</param>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="val">the integer value of the setting</param>
        public void SaveSetting(ScopeSetting scope, string group1, string group2, string attribute, int val)
        {
            // The int is boxed and kept as an int, so GetSettingInt with an int default unboxes it
            // directly.
            AddSetting(scope, group1, group2, attribute, val);
        }

        /// <summary>
        /// Save the Settings in four keys and a double
        /// adds the data to the intern settings list
        /// </summary>
        /// <param name="scope">scope of settings</param>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="val">the double value of the setting</param>
        public void SaveSetting(ScopeSetting scope, string group1, string group2, string attribute, double val)
        {
            // Stored as a boxed double and read back through the double overload of GetSettingInt.
            AddSetting(scope, group1, group2, attribute, val);
        }

        /// <summary>
        /// Save the Settings in four keys and a boolean
        /// adds the data to the intern settings list
        /// </summary>
        /// <param name="scope">scope of settings</param>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="val">the boolean value of the setting</param>
        public void SaveSetting(ScopeSetting scope, string group1, string group2, string attribute, bool val)
        {
            // Stored as a boxed bool and read back through GetSettingBool.
            AddSetting(scope, group1, group2, attribute, val);
        }

        /// <summary>
        /// Save the Settings in four keys and a string
        /// adds the data to the intern settings list
        /// </summary>
        /// <param name="scope">scope of settings</param>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="val">the string value of the setting</param>
        public void SaveSetting(ScopeSetting scope, string group1, string group2, string attribute, string val)
        {
            // Strings are kept unencoded, so GetSetting with a string default returns them without
            // parsing.
            AddSetting(scope, group1, group2, attribute, val);
        }

        /// <summary>
        /// Get an object by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="defValue">the default value</param>
        /// <returns>the object of the setting</returns>
        public string GetSetting(string group1, string group2, string attribute, string defValue)
        {
            // Resolves to FindSetting<string>; an item stored as JSON is parsed as a JSON string
            // literal, and defValue is returned if that parse throws a JsonException.
            return FindSetting(group1, group2, attribute, defValue);
        }

        /// <summary>
        /// Get an object by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="defValue">the default value</param>
        /// <returns>the object of the setting</returns>
        public T GetSetting<T>(string group1, string group2, string attribute, T defValue)
            where T : class
        {
            // For a JSON-encoded item, T is the type the text is deserialized into, so it must be
            // compatible with the type that was saved; a JsonException yields defValue.
            return FindSetting(group1, group2, attribute, defValue);
        }

        /// <summary>
        /// Get an object by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <returns>the object of the setting</returns>
        public T GetSetting<T>(string group1, string group2, string attribute)
            where T : class
        {
            // Same lookup with null as the default, so a missing key returns null.
            return FindSetting(group1, group2, attribute, (T)null);
        }

        /// <summary>
        /// Get an object by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="defValue">the default value</param>
        /// <returns>the object of the setting</returns>
        public double GetSettingInt(string group1, string group2, string attribute, double defValue)
        {
            if (FindSetting(group1, group2, attribute, (object)defValue) is int intValue)
            {
                return intValue;
            }

            return Convert.ToDouble(FindSetting(group1, group2, attribute, defValue));
        }

        /// <summary>
        /// Get an object by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="defValue">the default value</param>
        /// <returns>the object of the setting</returns>
        public int GetSettingInt(string group1, string group2, string attribute, int defValue)
        {
            // Convert.ToInt32 receives an int here, either the stored one or defValue, and returns
            // it as it is.
            return Convert.ToInt32(FindSetting(group1, group2, attribute, defValue));
        }

        /// <summary>
        /// Get an object by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <param name="defValue">the default value</param>
        /// <returns>the object of the setting</returns>
        public bool GetSettingBool(string group1, string group2, string attribute, bool defValue)
        {
            // Same pattern for bool: FindSetting yields the stored bool or defValue, and the
            // conversion returns it unchanged.
            return Convert.ToBoolean(FindSetting(group1, group2, attribute, defValue));
        }

        /// <summary>
        /// Get an array of bytes by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attribute">attribute identifier</param>
        /// <returns>the object array of the setting</returns>
        public byte[] GetSettingByte(string group1, string group2, string attribute)
        {
            // Returns null when the key is missing; a stored array comes back by reference, so
            // changing it changes the cached item as well.
            return FindSetting(group1, group2, attribute, (byte[])null);
        }

        /// <summary>
        /// Write all settings in the three files
        /// </summary>
        public void WriteSettings()
        {
            // Any exception in this method is caught by the outer handler and dropped, so a
            // failure while writing the current-user file also skips the all-users and definitions
            // files.
            try
            {
                // Three fresh collections are filled from the in-memory list; each file is
                // rewritten in full from them, not merged with what is on disk.
                SettingsSerializer setCurUser = new SettingsSerializer();
                SettingsSerializer setAllUser = new SettingsSerializer();
                SettingsSerializer setSysUser = new SettingsSerializer();

                foreach (SettingsItem settingsItem in _settingsItems)
                {
                    if (settingsItem.Scope == ScopeSetting.System)
                    {
                        setSysUser.Add(settingsItem);
                    }
                    else if (settingsItem.Scope == ScopeSetting.AllUsers)
                    {
                        setAllUser.Add(settingsItem);
                    }
                    else
                    {
                        // Everything that is neither System nor AllUsers goes to the current-user
                        // file, including CurrentUser and any undefined enum value.
                        setCurUser.Add(settingsItem);
                    }
                }

                // The current-user file is written first, so it is saved even if writing the
                // all-users file afterwards throws.
                if (!_settingsReadFailed)
                {
                    WriteCurrentUserSettings(setCurUser);
                    WriteAllUserSettings(setAllUser);
                }

                // Only list items whose Scope is System end up in the definitions file; items
                // loaded from that file were set to AllUsers by ReadDocument and go to the
                // all-users file instead.
                string filePathSettingsDefinitions = CreateSettingsDefinitionsPath();
                string path = Path.GetDirectoryName(filePathSettingsDefinitions);

                try
                {
                    // Directory.Exists returns false for null, so the path != null test is what
                    // keeps CreateDirectory from being called with null.
                    if (!Directory.Exists(path)
                        && path != null)
                    {
                        Directory.CreateDirectory(path);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Lacking rights to create the folder ends the write quietly; both user files
                    // have already been saved by then.
                    return;
                }

                try
                {
                    // StreamWriter creates or truncates the file, so the previous definitions are
                    // replaced even by an empty collection.
                    using (StreamWriter writer = new StreamWriter(filePathSettingsDefinitions))
                    {
                        XmlSerializer serializer = new XmlSerializer(setSysUser.GetType());
                        serializer.Serialize(writer, setSysUser);
                        writer.Close();
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the settings of the scope AllUsers into the all users settings file
        /// </summary>
        /// <param name="setAllUser">the settings of the scope AllUsers</param>
        private void WriteAllUserSettings(SettingsSerializer setAllUser)
        {
            // Unlike the definitions step, errors here are not caught locally; an
            // UnauthorizedAccessException propagates to WriteSettings and is dropped there.
            string filePathSettings = CreateSettingsAllUserPath(_applicationName);
            string path = Path.GetDirectoryName(filePathSettings);

            if (!Directory.Exists(path)
                && path != null)
            {
                Directory.CreateDirectory(path);
            }

            // The file is overwritten with only the AllUsers items now in the list, an empty
            // collection if there are none.
            using (StreamWriter writer = new StreamWriter(filePathSettings))
            {
                XmlSerializer serializer = new XmlSerializer(setAllUser.GetType());
                serializer.Serialize(writer, setAllUser);
                writer.Close();
            }
        }

        /// <summary>
        /// Writes the settings of the scope CurrentUser into the user settings file
        /// </summary>
        /// <param name="setCurUser">the settings of the scope CurrentUser</param>
        private void WriteCurrentUserSettings(SettingsSerializer setCurUser)
        {
            // Same steps as for all users, using the current-user path; errors propagate to
            // WriteSettings.
            string filePathSettings = CreateSettingsCurrentUserPath(_applicationName);
            string path = Path.GetDirectoryName(filePathSettings);

            if (!Directory.Exists(path)
                && path != null)
            {
                Directory.CreateDirectory(path);
            }

            using (StreamWriter writer = new StreamWriter(filePathSettings))
            {
                XmlSerializer serializer = new XmlSerializer(setCurUser.GetType());
                serializer.Serialize(writer, setCurUser);
                writer.Close();
            }
        }

        /// <summary>
        /// Adds a setting to the intern list
        /// </summary>
        /// <param name="scope">scope of settings</param>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attr">attribute identifier</param>
        /// <param name="data">the object value</param>
        private void AddSetting(ScopeSetting scope, string group1, string group2, string attr, object data)
        {
            // These checks use flags set once by ReadDocument, so saves to a scope whose file was
            // not writable at load keep failing even if rights change later; System scope is never
            // checked.
            if (scope == ScopeSetting.AllUsers
                && !_settingsAllUsersWriteable)
            {
                throw new SettingsException("The program don't have rights to save the settings file of the scope AllUsers!");
            }

            if (scope == ScopeSetting.CurrentUser
                && !_settingsCurrentUserWriteable)
            {
                throw new SettingsException("The program don't have rights to save the settings file of the scope CurrentUser!");
            }

            // Removing first keeps at most one item per key. The match ignores scope, so saving a
            // key as CurrentUser replaces an AllUsers item with the same key, and that key moves
            // to the current-user file on the next write.
            RemoveSetting(group1, group2, attr);

            SettingsItem itm = new SettingsItem 
            {
                Scope = scope,
                Group1 = group1,
                Group2 = group2,
                Attribute = attr
            };

            // The test compares exact runtime types, so other primitives such as long or float are
            // JSON-encoded; e.g. a long 5 is stored as the string "5" with IsSerialized set.
            if (data != null &&
                data.GetType() != typeof(string) &&
                data.GetType() != typeof(int) &&
                data.GetType() != typeof(double) &&
                data.GetType() != typeof(bool) &&
                data.GetType() != typeof(byte[]))
            {
                // Null options make System.Text.Json use its defaults, which write public
                // properties and keep their names as declared.
                JsonSerializerOptions jsonSerializerOptions = null;

                itm.Data = JsonSerializer.Serialize(data, jsonSerializerOptions);
                itm.IsSerialized = true;
            }
            else
            {
                // Simple values are kept unencoded and IsSerialized stays false, which tells
                // Object_Deserialize to cast rather than parse.
                itm.Data = data;
            }

            // New items go to the end of the list, and list order is the order in which items are
            // written to the files.
            _settingsItems.Add(itm);
        }

        /// <summary>
        /// Get an object by four key identifiers
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attr">attribute identifier</param>
        /// <param name="defValue">the default value</param>
        /// <returns>the object of the setting</returns>
        private T FindSetting<T>(string group1, string group2, string attr, T defValue)
        {
            // Linear search where the first match wins; since Add and AddSetting keep keys unique,
            // there is at most one. String equality here is ordinal and case-sensitive, and scope
            // is not part of the key.
            foreach (SettingsItem i in _settingsItems)
            {
                if (i.Group1 == group1 &&
                    i.Group2 == group2 &&
                    i.Attribute == attr)
                {
                    return Object_Deserialize(i, defValue);
                }
            }
            // A missing key returns defValue unchanged and adds nothing to the list.
            return defValue;
        }

        /// <summary>
        /// Reads the intern settings list
        /// </summary>
        /// <param name="pathCurrentUser"></param>
        /// <param name="pathAllUsers"></param>
        /// <param name="pathDefinitions"></param>
        /// <returns></returns>
        private static SettingsContext ReadDocument(string applicationName, string pathCurrentUser, string pathAllUsers, string pathDefinitions)
        {
            // The context is created before reading, so a failure midway still returns it with the
            // items read so far.
            SettingsContext set = new SettingsContext(applicationName);

            try
            {
                // One serializer for SettingsSerializer is reused for all three files.
                XmlSerializer serializer = new XmlSerializer(typeof(SettingsSerializer));

                if (File.Exists(pathDefinitions))
                {
                    using (FileStream fs = new FileStream(pathDefinitions, FileMode.Open, FileAccess.Read))
                    {
                        // A zero-length file is skipped rather than handed to the deserializer,
                        // which throws on an empty document.
                        if (fs.Length > 0)
                        {
                            // A null XmlResolver stops the reader from resolving external entities
                            // or DTD references named in the file.
                            XmlReader reader = new XmlTextReader(fs) { XmlResolver = null };
                            SettingsSerializer setDefinitions = (SettingsSerializer)serializer.Deserialize(reader);

                            foreach (SettingsItem ser in setDefinitions)
                            {
                                // Every definition item is set to AllUsers whatever scope the file
                                // holds, so definitions act as defaults that the all-users and
                                // current-user files may override.
                                ser.Scope = ScopeSetting.AllUsers; //definitions must set all.
                                set.Add(ser);
                            }
                        }
                    }
                }

                // Read after the definitions, so an all-users item with the same key replaces the
                // definition item through Add.
                if (File.Exists(pathAllUsers))
                {
                    using (FileStream fs = new FileStream(pathAllUsers, FileMode.Open, FileAccess.Read))
                    {
                        if (fs.Length > 0)
                        {
                            XmlReader reader = new XmlTextReader(fs) { XmlResolver = null };
                            SettingsSerializer setAllUser = (SettingsSerializer)serializer.Deserialize(reader);

                            foreach (SettingsItem ser in setAllUser)
                            {
                                set.Add(ser);
                            }
                        }

                        // Marks settings as found once this file exists and opens, even when it is
                        // empty; the definitions file never sets this.
                        set.SetSettingsLoaded();
                    }
                }

                // Read last, so current-user values win: a key present in all three files ends up
                // with the item from this file and whatever Scope that item carries, CurrentUser
                // when its XML has none.
                if (File.Exists(pathCurrentUser))
                {
                    using (FileStream fs = new FileStream(pathCurrentUser, FileMode.Open, FileAccess.Read))
                    {
                        if (fs.Length > 0)
                        {
                            XmlReader reader = new XmlTextReader(fs) { XmlResolver = null };
                            SettingsSerializer setCurUser = (SettingsSerializer)serializer.Deserialize(reader);

                            foreach (SettingsItem ser in setCurUser)
                            {
                                set.Add(ser);
                            }
                        }

                        set.SetSettingsLoaded();
                    }
                }
            }
            catch
            {
                // The user files were not fully read, so WriteSettings keeps them as they are.
                set._settingsReadFailed = true;
            }

            // Writability is tested even after a read error; each test may create the settings
            // folder or a temporary file as a side effect.
            if (!IsWriteable(pathCurrentUser))
            {
                set._settingsCurrentUserWriteable = false;
            }

            // Only the two user files are tested; System-scope saves are never blocked, and the
            // definitions write handles its own access errors.
            if (!IsWriteable(pathAllUsers))
            {
                set._settingsAllUsersWriteable = false;
            }

            return set;
        }

        /// <summary>
        /// Return True if a configuration file is writeable;
        /// Else False
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>True if configuration file is writable</returns>
        private static bool IsWriteable(string filename)
        {
            /* First check if file exists and try to write to it. */
            if (File.Exists(filename))
            {
                FileInfo fi = new FileInfo(filename);

                // A read-only attribute returns false at once, without trying to open the file.
                if (fi.IsReadOnly)
                {
                    return false;
                }

                try
                {
                    // FileMode.Open with write access does not truncate the file, and
                    // FileShare.None makes the test fail while another process holds the file
                    // open.
                    using (FileStream s = new FileStream(filename, FileMode.Open, FileAccess.Write, FileShare.None))
                    {
                        return true;
                    }
                }
                catch
                {
                    // Any failure, including a sharing violation or missing rights, counts as not
                    // writable.
                    return false;
                }
            }

            // For a missing file, the test moves on to its directory.
            string path = Path.GetDirectoryName(filename);

            if (string.IsNullOrEmpty(path))
            {
                // A bare file name or a null path gives no directory to test and counts as not
                // writable.
                return false;
            }

            try
            {
                if (!Directory.Exists(path))
                {
                    try
                    {
                        // Creating a missing directory is taken as proof of write access, without
                        // writing a file into it.
                        Directory.CreateDirectory(path);
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }

                // A random file name avoids clashing with an existing file; the probe is created
                // empty and deleted straight away.
                string testFile = Path.Combine(path, Path.GetRandomFileName());

                using (FileStream fs = File.Create(testFile))
                {
                }

                File.Delete(testFile);
                return true;
            }
            catch
            {
            }

            // Reached only when creating or deleting the probe file threw.
            return false;
        }

        /// <summary>
        /// In this case the settings file is found
        /// </summary>
        private void SetSettingsLoaded()
        {
            // Never reset to false, so once set it stays set for the life of the context.
            _settingsFound = true;
        }

        /// <summary>
        /// Remove an item from the intern list
        /// </summary>
        /// <param name="group1">group1 identifier</param>
        /// <param name="group2">group2 identifier</param>
        /// <param name="attr">attribute identifier</param>
        private void RemoveSetting(string group1, string group2, string attr)
        {
            // Stops after the first match; Add and AddSetting call this before every insert, which
            // keeps keys unique.
            for (int i = 0; i < _settingsItems.Count; i++)
            {
                SettingsItem itm = _settingsItems[i];

                // Null entries are skipped rather than dereferenced.
                if (itm != null)
                {
                    if (itm.Group1 == group1 &&
                        itm.Group2 == group2 &&
                        itm.Attribute == attr)
                    {
                        _settingsItems.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a stored item back into T: JSON text is parsed when IsSerialized is set, and any
        /// other Data is cast or unboxed to exactly T.
        /// </summary>
        private T Object_Deserialize<T>(SettingsItem itm, T defValue)
        {
            if (itm != null)
            {
                if (itm.IsSerialized == true)
                {
                    // An IsSerialized item whose Data is not a string falls through to the plain
                    // cast below.
                    if (itm.Data is string sdata)
                    {
                        try
                        {
                            JsonSerializerOptions jsonSerializerOptions = null;

                            // Uses default options, matching the null options used when encoding
                            // in AddSetting; the JSON text null deserializes to default(T).
                            return JsonSerializer.Deserialize<T>(sdata, jsonSerializerOptions);
                        }
                        catch (System.Runtime.Serialization.SerializationException)
                        {
                            // Only serialization and JSON errors map to defValue; other exceptions
                            // propagate to the caller.
                            return defValue;
                        }
                        catch (JsonException)
                        {
                            return defValue;
                        }
                    }
                }
            }

            // Null Data yields defValue; otherwise value types must be unboxed as their exact
            // type, e.g. a boxed int read with T double throws InvalidCastException.
            return itm.Data == null ? defValue : (T)itm.Data;
        }
        
        #endregion Private Methods

        #region Public Properties

        /// <summary>
        /// Get a value indicating true if the settings file is detected.
        /// </summary>
        public bool SettingsLoaded
        {
            // Reflects only the all-users and current-user files; a context built from a
            // definitions file alone reports false.
            get
            {
                return _settingsFound;
            }
        }

        /// <summary>
        /// Is true if all user settings are writable
        /// </summary>
        public bool AllUsersFileWriteable
        {
            // Fixed at load time by IsWriteable; while false, AddSetting throws SettingsException
            // for AllUsers saves.
            get
            {
                return _settingsAllUsersWriteable;
            }
        }

        /// <summary>
        /// Is true if current user is writable
        /// </summary>
        public bool CurrentUserFileWriteable
        {
            // Fixed at load time by IsWriteable; while false, AddSetting throws SettingsException
            // for CurrentUser saves.
            get
            {
                return _settingsCurrentUserWriteable;
            }
        }

        #endregion Public Properties

        #region Internal Methods

        /// <summary>
        /// Add the item to the intern list
        /// </summary>
        /// <param name="itm">the settings item</param>
        private void Add(SettingsItem itm)
        {
            // Replaces any existing item with the same three keys, so during loading the file read
            // last wins.
            RemoveSetting(itm.Group1, itm.Group2, itm.Attribute);
            _settingsItems.Add(itm);
        }

        /// <summary>
        /// Write all the System Settings into the definition file. 
        /// Any other settings are discarded. 
        /// System level settings are not stored on a per-user basis.
        /// </summary>
        internal void Write(StreamWriter writer)
        {
            // Only System items are collected, and items of other scopes are left out of this
            // writer.
            SettingsSerializer setSys = new SettingsSerializer();

            foreach (SettingsItem itm in _settingsItems)
            {
                if (itm.Scope == ScopeSetting.System)
                {
                    setSys.Add(itm);
                }
            }

            // With no System items, nothing is written and the writer is left open for the caller;
            // otherwise this method closes it.
            if (setSys.Count != 0)
            {
                XmlSerializer serializer = new XmlSerializer(setSys.GetType());
                serializer.Serialize(writer, setSys);
                writer.Close();
            }
        }
        #endregion Internal Methods
    }

    #region Helper.class

    /// <summary>
    /// Exception when saving the settings
    /// </summary>
    [Serializable]
    public class SettingsException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsException"/> class.
        /// </summary>
        public SettingsException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public SettingsException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner exception.</param>
        public SettingsException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected SettingsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
    #endregion Helper.class
}
