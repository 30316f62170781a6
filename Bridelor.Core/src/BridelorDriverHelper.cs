/*
 * Reads PLCopen XML project files and turns each POU in them into a BridelorCreatorDriver, sorting
 * its interface variables into inputs, parameters, in-outs, outputs and CMZ entries. Both loaders
 * pass each file through DeserializeProject, which rewrites the tc6_0200 namespace URI to tc6_0201
 * as plain text before XmlSerializer runs, and then call CreateDriver for every POU. GetDriverPou
 * later pairs a driver's Filename and Name to fetch the full POU from disk again. The two
 * ParseAttributes overloads and GetAttributesToolTipText handle "[Key(Value)]" lines found in
 * documentation text, and GetDeclarationPrefix maps elementary types to short name prefixes.
 */
using Bridelor.Core.PlcOpen;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Bridelor.Core
{
    /// <summary>
    /// Turns PLCopen XML exports into BridelorCreatorDriver descriptions, one per POU; every loader
    /// stamps each driver with its source file so GetDriverPou can re-read that file later.
    /// </summary>
    public static class BridelorDriverHelper
    {
        /// <summary>
        /// Appends drivers for the POUs of every top-level file ending in "xml" to driversLoaded. A
        /// null list is replaced by a new one, which the caller receives through ref. Existing
        /// entries are kept, so calling this twice on the same folder adds each driver twice.
        /// </summary>
        public static void LoadDriversFromDirectory(string studioDriversPath, ref List<BridelorCreatorDriver> driversLoaded)
        {
            if (driversLoaded == null)
            {
                driversLoaded = new List<BridelorCreatorDriver>();
            }

            // Directory.GetFiles without a pattern returns only files directly in the folder, not
            // in subfolders. A missing folder throws to the caller.
            var drivers = Directory.GetFiles(studioDriversPath);
            foreach (var drivers_file in drivers)
            {
                // The test looks only at the last three characters and ignores case. "a.XML"
                // passes, and so does any name ending in "xml" without a dot.
                if (drivers_file.EndsWith("xml", StringComparison.OrdinalIgnoreCase))
                {
                    PlcOpen.project Project;
                    // A file that cannot be read or deserialized is logged and skipped, so one bad
                    // file does not stop the others.
                    try { Project = DeserializeProject(drivers_file); }
                    catch (Exception ex) { Logging.Write(ex); continue; }

                    // A project with no types, no pous, or an empty pous array contributes
                    // nothing.
                    if (Project.types != null)
                    {
                        if (Project.types.pous != null)
                        {
                            if (Project.types.pous.Length > 0)
                            {
                                foreach (var pou in Project.types.pous)
                                {
                                    // CreateDriver is not wrapped in try here, unlike in
                                    // LoadDriversFromFile. An exception from it leaves the loop
                                    // and the method, and the drivers added before it stay in the
                                    // list.
                                    BridelorCreatorDriver driver = CreateDriver(pou);
                                    driver.Filename = drivers_file;
                                    driversLoaded.Add(driver);
                                }
                            } // end if
                        } // end if
                    } // end if
                } // end if
            } // end foreach
        }

        /// <summary>
        /// Loads the file into an XDocument, turns it back into text, swaps the namespace URI, and
        /// deserializes that text with XmlSerializer into a project object. Any exception goes to
        /// the caller.
        /// </summary>
        static PlcOpen.project DeserializeProject(string filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(PlcOpen.project));

                using (Stream reader = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader sr = new XmlTextReader(reader))
                    {
                        // With XmlResolver set to null, external resources referenced by the
                        // document are not fetched while it loads.
                        sr.XmlResolver = null;
                        // PreserveWhitespace together with DisableFormatting keeps text content as
                        // written. This lets line breaks inside documentation blocks survive for
                        // the line splitting done in CreateDriver and ParseAttributes.
                        string inputString = XDocument.Load(sr, LoadOptions.PreserveWhitespace).ToString(SaveOptions.DisableFormatting);

                        // patch namespace de to us, use this namespace to parse easier
                        var sb = inputString.Replace("http://www.plcopen.org/xml/tc6_0200", "http://www.plcopen.org/xml/tc6_0201");
                        // The rewritten text is turned back into a stream so that it can be
                        // wrapped in the XmlTextReader that Deserialize reads from.
                        using (Stream inputStream = GenerateStreamFromString(sb))
                        {
                            using (XmlTextReader xmlReader = new XmlTextReader(inputStream))
                            {
                                xmlReader.XmlResolver = null;
                                // The serializer was built for PlcOpen.project. A document whose
                                // root does not match makes Deserialize throw
                                // InvalidOperationException.
                                return (PlcOpen.project)ser.Deserialize(xmlReader);
                            }
                        }
                    } // end using
                } // end using
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new MemoryStream holding s in StreamWriter's default UTF-8 encoding, rewound
        /// to position 0 so reading starts at the first byte. The writer is flushed but not
        /// disposed, because disposing it would close the stream. The caller owns the returned
        /// stream and disposes it.
        /// </summary>
        public static Stream GenerateStreamFromString( string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Reads one PLCopen file and returns its drivers, and never returns null. Each of these
        /// gives an empty list: a null or empty path, a name not ending in "xml", a file that fails
        /// to deserialize, or a project without POUs. A POU whose CreateDriver call throws is left
        /// out, and the rest are kept.
        /// </summary>
        public static List<BridelorCreatorDriver> LoadDriversFromFile(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                if (filePath.EndsWith("xml", StringComparison.OrdinalIgnoreCase))
                {
                    List<BridelorCreatorDriver> driversLoaded = new List<BridelorCreatorDriver>();

                    // Search for project file
                    PlcOpen.project Project;
                    try
                    {
                        Project = DeserializeProject(filePath);
                    }
                    catch
                    {
                        // The exception is dropped without logging, unlike in
                        // LoadDriversFromDirectory.
                        return driversLoaded;
                    }

                    if (Project != null)
                    {
                        if (Project.types != null)
                        {
                            if (Project.types.pous != null)
                            {
                                if (Project.types.pous.Length > 0)
                                {
                                    foreach (var pou in Project.types.pous)
                                    {
                                        try
                                        {
                                            BridelorCreatorDriver driver = CreateDriver(pou);
                                            driver.Filename = filePath;
                                            driversLoaded.Add(driver);
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                    return driversLoaded;
                                } // end if
                                else
                                {
                                    return driversLoaded;
                                } //end else
                            } // end if
                            else
                            {
                                return driversLoaded;
                            } // end else
                        } // end if
                        else
                        {
                            return driversLoaded;
                        } // end else
                    } // end if
                    else
                    {
                        return driversLoaded;
                    } // end else
                } // end if
                else
                {
                    return new List<BridelorCreatorDriver>();
                }
            } // end if
            else
            {
                return new List<BridelorCreatorDriver>();
            }
        } // end method

        /// <summary>
        /// Builds a driver from one POU. It copies the name and interface, maps the POU type to a
        /// display label, and takes the description from the interface documentation. It then sorts
        /// each input, in-out, output and local variable group into the driver's collections, and
        /// ignores groups of any other kind.
        /// </summary>
        static BridelorCreatorDriver CreateDriver(PlcOpen.projectTypesPou pou)
        {
            BridelorCreatorDriver driver = new BridelorCreatorDriver();

            driver.Name = pou.name;
            driver.PouInterface = pou.@interface;
            // A pouType outside the three listed cases leaves PouType unset.
            switch (pou.pouType)
            {
                case pouType.function: driver.PouType = "FC (Function)"; break;
                case pouType.functionBlock: driver.PouType = "FB (Function block)"; break;
                case pouType.program: driver.PouType = "PRG (Program)"; break;
                default: break;
            }

            if (pou.@interface != null)
            {
                if (pou.@interface.documentation != null)
                {
                    driver.PouDocumentation = pou.@interface.documentation.InnerText;
                    // Lines are split on Environment.NewLine. Documentation that uses a different
                    // line ending therefore counts as one line and is copied whole.
                    var lines = pou.@interface.documentation.InnerText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    if (lines != null)
                    {
                        // A single line goes to Description unchanged, even if it is an attribute
                        // line such as "[Unit(mm)]".
                        if (lines.Length == 1)
                        {
                            driver.Description = pou.@interface.documentation.InnerText;
                        }
                        else
                        {
                            foreach (var item in lines)
                            {
                                // A line is dropped only when, after trimming, it starts with "["
                                // and contains "]", "(" and ")". This is the same test
                                // ParseAttributes uses to pick attribute lines. Example: "Moves
                                // axis" + NewLine + "[Unit(mm)]" gives the Description "Moves
                                // axis" followed by one NewLine. Kept lines are appended
                                // untrimmed, each with a NewLine after it.
                                if (item.Trim().StartsWith("[") == false ||
                                    item.Trim().Contains("]") == false ||
                                    item.Trim().Contains("(") == false ||
                                    item.Trim().Contains(")") == false)
                                {
                                    driver.Description += item;
                                    driver.Description += Environment.NewLine;
                                }
                            }
                        }
                    }
                }

                if (pou.@interface.Items != null)
                {
                    foreach (var item in pou.@interface.Items)
                    {
                        if (item is projectTypesPouInterfaceInputVars inputVars &&
                            inputVars is projectTypesPouInterfaceInputVars)
                        {
                            if (inputVars != null && inputVars.variable != null)
                            {
                                foreach (var variable in inputVars.variable)
                                {
                                    try
                                    {
                                        // An input counts as a parameter only when it has
                                        // documentation and the inner XML of its first addData
                                        // element contains Attribute Name="input_constant". Only
                                        // addData[0] is examined.
                                        if (variable.documentation != null &&
                                        variable.addData != null &&
                                        variable.addData.Length > 0 &&
                                        variable.addData[0].Any.InnerXml.Trim().Contains("Attribute Name=\"input_constant\""))
                                        {
                                            BridelorCreatorDriverParameter param = new BridelorCreatorDriverParameter();
                                            param.Variable = variable;
                                            driver.Parameters.Add(param);
                                        }
                                        else
                                        {
                                            BridelorCreatorDriverInput input = new BridelorCreatorDriverInput();
                                            input.Variable = variable;
                                            driver.Inputs.Add(input);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // If the check throws, for instance because Any is null,
                                        // the variable falls back to being an ordinary input. Each
                                        // input variable therefore lands in exactly one of
                                        // Parameters or Inputs.
                                        BridelorCreatorDriverInput input = new BridelorCreatorDriverInput();
                                        input.Variable = variable;
                                        driver.Inputs.Add(input);
                                    }
                                }
                            }
                        }
                        else
                        if (item is projectTypesPouInterfaceInOutVars inOutsVars &&
                            inOutsVars is projectTypesPouInterfaceInOutVars)
                        {
                            // Every in-out variable becomes an InOut entry, with no documentation
                            // check.
                            if (inOutsVars != null && inOutsVars.variable != null)
                            {
                                foreach (var variable in inOutsVars.variable)
                                {
                                    BridelorCreatorDriverInOut inout = new BridelorCreatorDriverInOut();
                                    inout.Variable = variable;
                                    driver.InOuts.Add(inout);
                                }
                            }
                        }
                        else
                        if (item is projectTypesPouInterfaceOutputVars outputVars &&
                            outputVars is projectTypesPouInterfaceOutputVars)
                        {
                            if (outputVars != null && outputVars.variable != null)
                            {
                                foreach (var variable in outputVars.variable)
                                {
                                    try
                                    {
                                        // An output whose documentation contains the exact text
                                        // "[CMZ(true)]" becomes a CMZ entry. "[CMZ(false)]", or
                                        // the same letters in a different case, leaves it an
                                        // ordinary output.
                                        if (variable.documentation != null &&
                                            !string.IsNullOrEmpty(variable.documentation.InnerText) &&
                                            variable.documentation.InnerText.Trim().Contains("[CMZ(true)]"))
                                        {
                                            BridelorCreatorDriverCMZ param = new BridelorCreatorDriverCMZ();
                                            param.Variable = variable;
                                            driver.CMZs.Add(param);
                                        }
                                        else
                                        {
                                            BridelorCreatorDriverOutput output = new BridelorCreatorDriverOutput();
                                            output.Variable = variable;
                                            driver.Outputs.Add(output);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // This is the same fallback as for inputs: if the check
                                        // fails, the variable becomes a plain output.
                                        BridelorCreatorDriverOutput output = new BridelorCreatorDriverOutput();
                                        output.Variable = variable;
                                        driver.Outputs.Add(output);
                                    }
                                }
                            }
                        }
                        else
                        if (item is projectTypesPouInterfaceLocalVars localVars &&
                            localVars is projectTypesPouInterfaceLocalVars)
                        {
                            if (localVars != null &&
                                localVars.variable != null)
                            {
                                foreach (var variable in localVars.variable)
                                {
                                    // Local variables are never added to the driver and serve only
                                    // as a marker. A local named exactly "bridelor_certified" in
                                    // any local group sets BridelorCertified, and nothing here
                                    // sets it back to false.
                                    if (variable.name == "bridelor_certified")
                                    {
                                        driver.BridelorCertified = true;
                                    }
                                } // end foreach
                            } // end if
                        } // end else
                    } // end foreach
                } // end if
            } // end if

            return driver;
        }

        /// <summary>
        /// Re-reads the driver's source file from disk on each call and returns the first POU whose
        /// name equals driver.Name, so a renamed or removed POU gives null. It also returns null
        /// for a null driver, an empty Filename, or a Filename not ending in lower-case "xml". A
        /// read or parse error is reported through WriteErrorText and likewise gives null.
        /// </summary>
        public static PlcOpen.projectTypesPou GetDriverPou(BridelorCreatorDriver driver)
        {
            if (driver == null) return null;
            try
            {
                if (!string.IsNullOrEmpty(driver.Filename))
                {
                    if (driver.Filename.EndsWith("xml"))
                    {
                        // Search for project file
                        PlcOpen.project Project = DeserializeProject(driver.Filename);

                        if (Project != null)
                        {
                            if (Project.types != null)
                            {
                                if (Project.types.pous != null)
                                {
                                    if (Project.types.pous.Length > 0)
                                    {
                                        foreach (var pou in Project.types.pous)
                                        {
                                            try
                                            {
                                                // String == compares case-sensitively. If POU names
                                                // are duplicated, the first one in file order wins.
                                                if (pou.name == driver.Name)
                                                {
                                                    // found it
                                                    return pou;
                                                } // end if
                                            }
                                            catch (Exception)
                                            { }
                                        }
                                        return null;
                                    } // end if
                                    else
                                    {
                                        return null;
                                    } //end else
                                } // end if
                                else
                                {
                                    return null;
                                } // end else
                            } // end if
                            else
                            {
                                return null;
                            } // end else
                        } // end if
                        else
                        {
                            return null;
                        } // end else
                    } // end if
                    else
                    {
                        return null;
                    }
                } // end if
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Error Message
                BridelorPlcCodeGeneratorEvents.WriteErrorText("Error while get assembly POU \"" + Path.GetFileName(driver.Filename) + "\" from PLCopen XML! Message: " + ex.Message);
                return null;
            } // end catch
        } // end method


        /// <summary>
        /// Every element in tc6_0200 is moved to the new namespace.
        /// </summary>
        public static XDocument SetNamespace(XDocument source, XNamespace xNamespace)
        {
            // The descendants are copied into a list first, so the loop walks a fixed set while
            // element names and attributes change.
            var elementList = source.Descendants().ToList();
            foreach (var e in elementList)
            {
                // Only elements whose namespace is exactly the tc6_0200 URI are changed, and all
                // others keep their names. The same XDocument is modified in place and then
                // returned.
                if (e.Name.NamespaceName == "http://www.plcopen.org/xml/tc6_0200")
                {
                    // Each renamed element gets an xmlns attribute carrying the new URI, matching
                    // its new name.
                    e.SetAttributeValue("xmlns", xNamespace.NamespaceName);
                    e.Name = xNamespace + e.Name.LocalName;
                }
            }
            return source;
        }

        // This custom reader will override the existing Namespace. This makes it easier to parse
        public class NamespaceIgnorantXmlTextReader : XmlTextReader
        {
            public NamespaceIgnorantXmlTextReader(System.IO.TextReader reader) : base(reader) { }

            /// <summary>
            /// Every node read through this reader reports the tc6_0201 URI as its namespace,
            /// whatever the document declares.
            /// </summary>
            public override string NamespaceURI
            {
                get
                {
                    return "http://www.plcopen.org/xml/tc6_0201";
                }
            }
        }

        /// <summary>
        /// Parse attributes from entries to declaration dictionary
        /// </summary>
        /// <param name="Attributes">Attributes dictionary</param>
        /// <param name="variable">Variable entry</param>
        public static void ParseAttributes(Dictionary<string, string> Attributes, PlcOpen.varListPlainVariable variable)
        {
            // Does nothing when the variable, its documentation, or the documentation text is
            // missing. Attributes must not be null once a line matches.
            if (variable != null)
            {
                if (variable.documentation != null)
                {
                    if (!string.IsNullOrEmpty(variable.documentation.InnerText))
                    {
                        // RemoveEmptyEntries drops blank lines. Each remaining line is trimmed
                        // before the bracket test below.
                        var lines = variable.documentation.InnerText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                        if (lines != null)
                        {
                            if (lines.Length > 0)
                            {
                                foreach (var item in lines)
                                {
                                    var line = item.Trim();
                                    if (line.StartsWith("[") &&
                                            line.Contains("]") &&
                                            line.Contains("(") &&
                                            line.Contains(")"))
                                    {
                                        // Splitting on the four bracket characters puts the key at
                                        // index 1 and the value at index 2. Example: "[Unit(mm)]"
                                        // splits into "", "Unit", "mm", "", "", which adds the key
                                        // "unit" with the value "mm". Keys are lower-cased and
                                        // trimmed, and values are only trimmed.
                                        var parts = item.Trim().Split(new string[] { "[", "]", "(", ")" }, StringSplitOptions.None);
                                        if (parts != null)
                                        {
                                            if (parts.Length >= 3)
                                            {
                                                try
                                                {
                                                    Attributes.Add(parts[1].ToLower().Trim(), parts[2].Trim());
                                                }
                                                catch (ArgumentException)
                                                {
                                                    // If the key is already in the dictionary, Add
                                                    // throws. The entry is then stored under the key
                                                    // plus "_EXCEPTION_" with AddRandomString(8)
                                                    // applied, so duplicate lines keep their values. A
                                                    // second collision on that key would throw out of
                                                    // the method.
                                                    Attributes.Add(parts[1].ToLower().Trim() + "_EXCEPTION_".AddRandomString(8), parts[2].Trim());
                                                }
                                            } // end if
                                        } // end if
                                    } // end if
                                } // end foreach
                            } // end if
                        } // end if
                    }
                }
            }
        }

        /// <summary>
        /// Get driver attributes
        /// </summary>
        /// <param name="Attributes"></param>
        /// <param name="documentation"></param>
        public static void ParseAttributes(Dictionary<string, string> Attributes, string documentation)
        {
            // Same parsing as the variable overload, applied to raw documentation text such as a
            // driver's PouDocumentation.
            if (!string.IsNullOrEmpty(documentation))
            {
                var lines = documentation.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                if (lines != null)
                {
                    if (lines.Length > 0)
                    {
                        foreach (var item in lines)
                        {
                            var line = item.Trim();
                            if (line.StartsWith("[") &&
                                    line.Contains("]") &&
                                    line.Contains("(") &&
                                    line.Contains(")"))
                            {
                                // Same split and key rules as above. Example: "[Max( 10 )]" yields
                                // the key "max" and the value "10".
                                var parts = item.Trim().Split(new string[] { "[", "]", "(", ")" }, StringSplitOptions.None);
                                if (parts != null)
                                {
                                    if (parts.Length >= 3)
                                    {
                                        try
                                        {
                                            Attributes.Add(parts[1].ToLower().Trim(), parts[2].Trim());
                                        }
                                        catch (ArgumentException)
                                        {
                                            // Duplicate keys get a suffixed key, as in the other
                                            // overload.
                                            Attributes.Add(parts[1].ToLower().Trim() + "_EXCEPTION_".AddRandomString(8), parts[2].Trim());
                                        }
                                    } // end if
                                } // end if
                            } // end if
                        } // end foreach
                    } // end if
                } // end if
            }
        }

        /// <summary>
        /// Appends an "Attributes: " header and one "key(value)" line per entry to s, each ending
        /// in NewLine, with a NewLine first if s is not empty. Example: s "Speed" with {unit: mm}
        /// gives "Speed", NewLine, "Attributes: ", NewLine, "unit(mm)", NewLine. A null or empty
        /// dictionary returns s unchanged, and a null s is treated as empty text.
        /// </summary>
        public static string GetAttributesToolTipText(string s, Dictionary<string, string> Attributes)
        {
            if (Attributes != null)
            {
                if (Attributes.Count > 0)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        s += Environment.NewLine;
                    }
                    s += "Attributes: ";
                    s += Environment.NewLine;
                    foreach (var item in Attributes)
                    {
                        s = s + item.Key + "(" + item.Value + ")";
                        s += Environment.NewLine;
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Maps an elementary type choice to a short variable-name prefix, for example DINT to
        /// "di". A derived type gets an empty prefix, and any choice not listed falls back to "x",
        /// the same as BOOL.
        /// </summary>
        public static string GetDeclarationPrefix(PlcOpen.ItemChoiceType1 itemElementName)
        {
            switch (itemElementName)
            {
                case ItemChoiceType1.BOOL: return "x";
                case ItemChoiceType1.BYTE: return "by";
                case ItemChoiceType1.WORD: return "w";
                case ItemChoiceType1.DWORD: return "dw";
                case ItemChoiceType1.DINT: return "di";
                case ItemChoiceType1.INT: return "i";
                case ItemChoiceType1.LINT: return "li";
                case ItemChoiceType1.LREAL: return "lr";
                case ItemChoiceType1.REAL: return "r";
                case ItemChoiceType1.SINT: return "si";
                case ItemChoiceType1.TIME: return "tim";
                case ItemChoiceType1.UDINT: return "udi";
                case ItemChoiceType1.UINT: return "ui";
                case ItemChoiceType1.ULINT: return "uli";
                case ItemChoiceType1.USINT: return "usi";
                case ItemChoiceType1.@string: return "str";
                case ItemChoiceType1.derived: return "";
                default: return "x";
            }
        }
    }
}
