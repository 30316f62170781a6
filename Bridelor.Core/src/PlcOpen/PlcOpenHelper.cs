/*
 * Turns PLCopen XML project text into a `project` object graph with `XmlSerializer`, starting from
 * either a string or a file path, and also provides helpers for checking POUs and finding
 * candidate files. The file-path route reads the file through an `XmlTextReader`, writes it back
 * out as an unformatted string and passes that to the string route. The string route first
 * rewrites the tc6_0200 namespace to tc6_0201, then deserializes from an in-memory stream. Both
 * routes catch every exception and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Bridelor.Core.PlcOpen
{
    public static class PlcOpenHelper
    {
        public const string XmlShema200 = "http://www.plcopen.org/xml/tc6_0200";
        public const string XmlShema201 = @"http://www.plcopen.org/xml/tc6_0201";
        
        /// <summary>
        /// True only when deserialization finishes; after any exception `proj` stays null and the
        /// result is false.
        /// </summary>
        public static bool TryDeserialize(string fileContent, out project proj)
        {
            proj = null;
            
            try
            {
                using (Stream stream = CreateWriteableStream(UpdateXmlShemaToNewestVersion(fileContent)))
                {
                    using (XmlTextReader txtRead = new XmlTextReader(stream))
                    {
                        // With no resolver set, the reader does not fetch external resources such
                        // as DTDs.
                        txtRead.XmlResolver = null;
                        XmlSerializer serializer = new XmlSerializer(typeof(project));
                        proj = (project)serializer.Deserialize(txtRead);
                        return true;
                    }
                }               
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static string UpdateXmlShemaToNewestVersion(string fileContent)
        {
            // This is a plain text replace, so every occurrence of the 0200 URI anywhere in the
            // content changes, including inside text or comments.
            return fileContent.Replace(XmlShema200,XmlShema201);
        }
        
        public static bool TryDeserializeFromFilePath(string filePath, out project proj)
        {
            proj = null;
            try
            {
                using (Stream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (XmlTextReader reader = new XmlTextReader(file))
                    {
                        reader.XmlResolver = null;
                        // Whitespace is preserved on load and formatting is disabled on output, so
                        // the text content keeps its whitespace when it is parsed a second time.
                        string fileContent = System.Xml.Linq.XDocument.Load(reader, System.Xml.Linq.LoadOptions.PreserveWhitespace).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
                        return TryDeserialize(fileContent, out proj);
                    }
                }                
            }
            catch (Exception e)
            {
                return false;
            }
        }
        
        public static Stream CreateWriteableStream(string s)
        {
            MemoryStream stream = new MemoryStream();
            // The writer is never disposed, because disposing it would close the stream being
            // returned; the caller owns the stream.
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// False for a null project, missing `types`, missing `pous`, or an empty POU array.
        /// </summary>
        public static bool HasPous(project plcOpenProject)
        {
            return plcOpenProject != null 
                   && plcOpenProject.types != null 
                   && plcOpenProject.types.pous != null 
                   && plcOpenProject.types.pous.Length > 0;
        }

        public static bool IsPlcOpenFormat(string filepath)
        {
            // Case-insensitive test for the ".xml" extension: "a.XML" passes, "dataxml" fails.
            return !string.IsNullOrEmpty(filepath) && filepath.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
        }

        public static List<string> GetPlcOpenFilePaths(string directory)
        {
            List<string> plcOpenFilePaths = new List<string>();

            // Only the top level of the directory is listed, and exceptions from `GetFiles` reach
            // the caller.
            foreach (string filepath in Directory.GetFiles(directory))
            {
                if (IsPlcOpenFormat(filepath))
                {
                    plcOpenFilePaths.Add(filepath);
                }
            }

            return plcOpenFilePaths;
        }
    }
}
