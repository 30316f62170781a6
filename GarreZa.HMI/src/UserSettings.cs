/*
 * Holds per-user HMI settings, mainly chart display options and saved data sets, and persists them
 * as JSON in a file named Bridelor.HMI.settings. Load replaces Global.Settings with the file's
 * contents and Save writes Global.Settings back, both with the same serializer options. Numeric
 * options that were never set fall back to defaults when first read.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace GarreZa.HMI
{
    [Serializable]
    public class UserSettings
    {
        /// <summary>
        /// Nullable so that a value never set reads as its default: 3 for the X cursor digits, and
        /// 2 for the Y cursor and amplitude digits.
        /// </summary>
        private int? pdaCursorXDigits;
        private int? pdaCursorYDigits;
        private int? pdaAmplitudeDigits;
        private bool pdaMainClosePeAfterQuery = true;
        private string pdaPathExportData = string.Empty;

        public UserSettings() : base()
        {
            PdaDataSets = new List<PdaDataSet>();
        }
        public List<PdaDataSet> PdaDataSets { get; set; }
        public string PdaPathExportData
        {
            get
            { 
                // An empty or null export path becomes the folder of the running assembly, and
                // that folder is stored so later reads return it unchanged.
                if (String.IsNullOrEmpty(pdaPathExportData))
                {
                    pdaPathExportData = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    return pdaPathExportData; 
                }
                return pdaPathExportData;
            }
            set
            { 
                pdaPathExportData = value; 
            }
        }
        public bool PdaMainClosePeAfterQuery { get => pdaMainClosePeAfterQuery; set => pdaMainClosePeAfterQuery = value; }
        public int PdaCursorXDigits
        {
            get
            {
                // The default is written to the field on the first read, so Save stores 3 even if
                // nothing set it.
                if (pdaCursorXDigits == null)
                {
                    pdaCursorXDigits = 3;
                    return pdaCursorXDigits.Value;
                }
                return pdaCursorXDigits.Value;
            }
            set 
            { 
                pdaCursorXDigits = value;
            }
        }
        public int PdaCursorYDigits
        {
            get
            {
                if (pdaCursorYDigits == null)
                {
                    pdaCursorYDigits = 2;
                    return pdaCursorYDigits.Value;
                }
                return pdaCursorYDigits.Value;
            }
            set
            {
                pdaCursorYDigits = value;
            }
        }
        public int PdaAmplitudeDigits
        {
            get
            {
                if (pdaAmplitudeDigits == null)
                {
                    pdaAmplitudeDigits = 2;
                    return pdaAmplitudeDigits.Value;
                }
                return pdaAmplitudeDigits.Value;
            }
            set
            {
                pdaAmplitudeDigits = value;
            }
        }
        /// <summary>
        /// Serializes Global.Settings rather than an instance, to a path relative to the current
        /// working directory; any exception, such as an unwritable folder, gives false.
        /// </summary>
        public static bool Save()
        {
            try
            {
                var json = UserSettings.CreateJson(Global.Settings);
                using (var outputFile = File.CreateText("Bridelor.HMI.settings"))
                {
                    outputFile.Write(json);
                    outputFile.Flush();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// On a missing or malformed file this returns false and Global.Settings keeps its previous
        /// value, which is the default instance unless it was replaced earlier.
        /// </summary>
        public static bool Load()
        {
            try
            {
                string json = string.Empty;
                using (var inputFile = new StreamReader("Bridelor.HMI.settings"))
                {
                    json = inputFile.ReadToEnd();
                }
                Global.Settings = JsonSerializer.Deserialize<UserSettings>(json, new JsonSerializerOptions
                {
                    WriteIndented = true,
                    ReferenceHandler = ReferenceHandler.Preserve
                });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private static string CreateJson(UserSettings userSettings)
        {
            // ReferenceHandler.Preserve writes $id and $values metadata, and Load uses the same
            // setting so that it can read the file back.
            return JsonSerializer.Serialize(userSettings, new JsonSerializerOptions()
            {
                WriteIndented = true,
                ReferenceHandler = ReferenceHandler.Preserve
            });
        }
    }
}
