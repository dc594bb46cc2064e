using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace SHERPA
{

    /// <summary>
    /// Stores filenames of configurations, that were last opened.
    /// Implements the singleton-Pattern.
    /// Reads from a configfile, but does not load the configs and open it.
    /// Writes list in an file.
    /// </summary>
    public sealed class ConfigFileNameList
    {
        private static readonly ConfigFileNameList _instance = new ConfigFileNameList(); // THE instance

        private List<string> _lastConfigFiles = new List<string>(); // List to store the last config-files, that were opened
        /// <summary>
        /// writeConfigFilesList creates the folder under LocalApplicationData if it is missing.
        /// </summary>
        private string _filenameConfig = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SHERPA\\lastconfigfiles.ini"; // directory and file for list


        /// <summary>
        /// Initialized the singleton-Object.
        /// Reads the current config-list from default file.
        /// </summary>
        private ConfigFileNameList()
        {                                    
            // Runs during static initialisation of _instance; a missing or unreadable file is
            // reported only by the ignored return value and leaves the list empty.
            readConfigFilesList();
        }

        /// <summary>
        /// Gets THE instance of this type.
        /// </summary>
        public static ConfigFileNameList Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// List of configfilenames, that are 
        /// </summary>
        public List<string> lastConfigFiles
        {
            // Returns the live list, so callers that change it change what writeConfigFilesList
            // stores.
            get { return _lastConfigFiles; }
            
        }

        /// <summary>
        /// Writes the config-file-List to the file _filenameConfig given in Constructor.
        /// If the oparation was not succesfull, the function will return false.
        /// </summary>
        /// <returns>true if writing successfull</returns>
        public bool writeConfigFilesList()
        {
            // Only IOException is turned into false; other failures, such as
            // UnauthorizedAccessException, still propagate to the caller.
            try
            {
                // open or create config file, in a folder created first if missing
                Directory.CreateDirectory(Path.GetDirectoryName(_filenameConfig));
                using (Stream stream = File.Open(_filenameConfig, FileMode.Create))
                {
                    BinaryFormatter bformatter = new BinaryFormatter();
                    bformatter.Serialize(stream, _lastConfigFiles);
                }
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads in the config-file-List from the file _filenameConfig.
        /// If reading was not succesfull, the function will return false.
        /// </summary>
        /// <returns>true if reading was successfull</returns>
        public bool readConfigFilesList()
        {
            try
            {
                // opens a config file for reading
                using (Stream stream = File.Open(_filenameConfig, FileMode.Open))
                {
                    BinaryFormatter bformatter = new BinaryFormatter();
                    // Without the binder the formatter would create any type named in the file;
                    // this one accepts only List<string> and its string parts.
                    bformatter.Binder = new ConfigListBinder(); // only the list of strings may be read
                    // A failed cast would throw InvalidCastException, which is not caught here,
                    // but the binder already limits what can come back.
                    _lastConfigFiles = (List<string>)bformatter.Deserialize(stream);
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (SerializationException)
            {
                // Raised by the binder for any other type or by a damaged stream; the previous
                // list is kept unchanged.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the given filename (absolute path) to the list of most recent opened configs
        /// (most recent first). Removes duplicates.
        /// max 10 successfull config-loadings will be stored.
        /// </summary>
        /// <param name="fileName"></param>
        public void addFileName(String fileName)
        {
            // Comparison is exact and case-sensitive, so paths that differ only in case are kept
            // as separate entries.
            int i = _lastConfigFiles.IndexOf(fileName); // test if that filename was already in list
            if (i >= 0) // yes: remove it
            {
                _lastConfigFiles.RemoveAt(i);
            }
            _lastConfigFiles.Insert(0, fileName); // and insert the filename at position 0
            // Keeps at most ten entries: with eleven, RemoveRange(10, 1) drops the oldest one at
            // the end.
            if (_lastConfigFiles.Count > 10) // only the last 10 latest files are needed
            {
                _lastConfigFiles.RemoveRange(10, _lastConfigFiles.Count - 10);
            }
        }

        /// <summary>
        /// Removes only the first match; addFileName keeps entries unique, so there is at most one.
        /// </summary>
        public void removeFileName(String fileName)
        {
            int i = _lastConfigFiles.IndexOf(fileName); // test if that filename was already in list
            if (i >= 0) // yes: remove it
            {
                _lastConfigFiles.RemoveAt(i);
            }
        }

        /// <summary>
        /// Restricts deserialization of the config list to a list of strings.
        /// </summary>
        private sealed class ConfigListBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Throwing instead of returning null makes a type that cannot be resolved fail as
                // SerializationException rather than fall back to the formatter's default lookup.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == typeof(List<string>) || type == typeof(string) || type == typeof(string[]))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in config list: " + typeName);
            }
        }
    }
}
