using System;
using System.IO;

namespace Bridelor.Core
{
    /// <summary>
    /// Utilities to serialize and load binary data into files
    /// </summary>
    internal static class ItemInternSaver
    {
        /// <summary>
        /// Ends with a directory separator, so a file path is formed by appending the name and ".save".
        /// </summary>
        internal static string saveDir;

        static ItemInternSaver()
        {
            // The folder sits next to the program.
            saveDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InternVariables") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(saveDir))
                Directory.CreateDirectory(saveDir);
        }

        /// <summary>
        /// Serializes the value data into a file. If the data is not primitive data, the type must be marked with the [serializable] attribute.
        /// </summary>
        /// <param name="Name">Name of the file</param>
        /// <param name="Value">Value to save</param>
        /// <returns>True when value was saved successfully</returns>
        internal static bool Save(string Name, object Value)
        {
            try
            {
                // The name is used directly as a file name, so characters that are invalid in
                // paths make the save fail.
                string uFilePath = saveDir + Name + ".save";

                // FileMode.Create truncates an existing file, so a failed serialization can leave
                // it empty or partial.
                using (Stream oFileStream = File.Open(uFilePath, FileMode.Create))
                {
                    var uConvertor = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    uConvertor.Serialize(oFileStream, Value);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tries to load the given variable file and deserializes the value.
        /// </summary>
        /// <param name="Name">Name of the file to find</param>
        /// <returns>The value if it was loaded successfully, otherwise null</returns>
        internal static object TryLoad(string Name)
        {
            string uFilePath = saveDir + Name + ".save";

            // A missing file is the normal first run and raises no alarm.
            if (!File.Exists(uFilePath))
                return null;

            try
            {
                object vResult;
                using (Stream oFileStream = File.Open(uFilePath, FileMode.Open))
                {
                    var uConvertor = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    vResult = uConvertor.Deserialize(oFileStream);
                }

                return vResult;
            }
            catch (Exception)
            {
                // Callers treat null as "use the default", which is what this alarm text states.
                AlarmServer.AddSystemAlarm("Error while loading the save value '" + Name + "'. Default value loaded.");
                return null;
            }
        }
    }
}
