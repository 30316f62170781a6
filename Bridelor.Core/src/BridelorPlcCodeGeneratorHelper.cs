/*
 * Builds the PLCopen XML objects that the code generator assembles into variable declarations,
 * attribute lists and variable names. Type names arrive as strings or as a parameter enum and are
 * mapped onto ItemChoiceType1. The many GetVarListPlainVariable overloads then fill a
 * varListPlainVariable with a name and a type: elementary, derived by name, or a one-dimension
 * array. Depending on the overload they also add an initial value, an address and xhtml
 * documentation. The attribute helpers return name/value pairs whose symbol access depends on the
 * target system in the current generation settings. SerializeToXmlElement turns any
 * XML-serializable object into a standalone element.
 */
using Bridelor.Core.PlcOpen;
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Bridelor.Core
{
    public static class BridelorPlcCodeGeneratorHelper
    {
        /// <summary>
        /// Returns false only for the nineteen elementary names listed below; any other text counts
        /// as derived. That includes STRING, lowercase "bool", an empty string and null, because
        /// the switch compares exact, case-sensitive strings and null goes to default.
        /// </summary>
        internal static bool CheckIfTypeIsDerived(string datatype)
        {
            switch (datatype)
            {
                case "BOOL":
                case "BYTE":
                case "DATE":
                case "DINT":
                case "DT":
                case "DWORD":
                case "INT":
                case "LINT":
                case "LREAL":
                case "LWORD":
                case "REAL":
                case "SINT":
                case "TIME":
                case "TOD":
                case "UDINT":
                case "UINT":
                case "ULINT":
                case "USINT":
                case "WORD":
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Uses the same nineteen names as CheckIfTypeIsDerived, each mapped to the enum member of
        /// the same name; every other name, STRING included, yields ANY. A name added to only one
        /// of the two switches would be reported as elementary there yet map to ANY here, or the
        /// reverse.
        /// </summary>
        internal static ItemChoiceType1 GetBasicItemDataType(string datatype)
        {
            switch (datatype)
            {
                case "BOOL":
                    return ItemChoiceType1.BOOL;
                case "BYTE":
                    return ItemChoiceType1.BYTE;
                case "DATE":
                    return ItemChoiceType1.DATE;
                case "DINT":
                    return ItemChoiceType1.DINT;
                case "DT":
                    return ItemChoiceType1.DT;
                case "DWORD":
                    return ItemChoiceType1.DWORD;
                case "INT":
                    return ItemChoiceType1.INT;
                case "LINT":
                    return ItemChoiceType1.LINT;
                case "LREAL":
                    return ItemChoiceType1.LREAL;
                case "LWORD":
                    return ItemChoiceType1.LWORD;
                case "REAL":
                    return ItemChoiceType1.REAL;
                case "SINT":
                    return ItemChoiceType1.SINT;
                case "TIME":
                    return ItemChoiceType1.TIME;
                case "TOD":
                    return ItemChoiceType1.TOD;
                case "UDINT":
                    return ItemChoiceType1.UDINT;
                case "UINT":
                    return ItemChoiceType1.UINT;
                case "ULINT":
                    return ItemChoiceType1.ULINT;
                case "USINT":
                    return ItemChoiceType1.USINT;
                case "WORD":
                    return ItemChoiceType1.WORD;

                default:
                    return ItemChoiceType1.ANY;
            }
        }

        public static ItemChoiceType1 GetBasicItemDataType(ParameterTwinCatType datatype)
        {
            switch (datatype)
            {
                case ParameterTwinCatType.BYTE:
                    return ItemChoiceType1.BYTE;

                case ParameterTwinCatType.INT:
                    return ItemChoiceType1.INT;

                case ParameterTwinCatType.DINT:
                    return ItemChoiceType1.DINT;

                case ParameterTwinCatType.REAL:
                    {
                        return ItemChoiceType1.REAL;
                    }
                case ParameterTwinCatType.LREAL:
                    {
                        return ItemChoiceType1.LREAL;
                    }

                case ParameterTwinCatType.SINT:
                    {
                        return ItemChoiceType1.SINT;
                    }
                case ParameterTwinCatType.USINT:
                    {
                        return ItemChoiceType1.USINT;
                    }

                case ParameterTwinCatType.UINT:
                    {
                        return ItemChoiceType1.UINT;
                    }

                case ParameterTwinCatType.UDINT:
                    {
                        return ItemChoiceType1.UDINT;
                    }

                case ParameterTwinCatType.LINT:
                    {
                        return ItemChoiceType1.LINT;
                    }

                case ParameterTwinCatType.ULINT:
                    {
                        return ItemChoiceType1.ULINT;
                    }

                case ParameterTwinCatType.STRING:
                    {
                        return ItemChoiceType1.@string;
                    }
                case ParameterTwinCatType.TIME:
                    {
                        return ItemChoiceType1.TIME;
                    }

                case ParameterTwinCatType.WORD:
                    {
                        return ItemChoiceType1.WORD;
                    }

                case ParameterTwinCatType.DWORD:
                    {
                        return ItemChoiceType1.DWORD;
                    }

                case ParameterTwinCatType.BOOL:
                    {
                        return ItemChoiceType1.BOOL;
                    }
                default:
                    {
                        return ItemChoiceType1.ANY;
                    }
            }
        }

        /// <summary>
        /// Makes an elementary-type variable with no initial value and no documentation. The type
        /// kind is held only in ItemElementName.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, ItemChoiceType1 dataType)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            dataType t = new dataType();
            t.ItemElementName = dataType;
            // Item gets a placeholder object rather than staying null; every elementary overload
            // here does the same.
            t.Item = new object();
            v.type = t;

            return v;
        }

        /// <summary>
        /// Same as the two-argument overload plus documentation.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, ItemChoiceType1 dataType, string Comment)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            dataType t = new dataType();
            t.ItemElementName = dataType;

            // Only this overload gives @string a dataTypeString, with length "80". Every other
            // elementary overload, scalar or array, still gives @string a plain object Item.
            if (dataType == ItemChoiceType1.@string)
            {
                dataTypeString dts = new dataTypeString();
                dts.length = "80";
                t.Item = dts;
            }
            else
                t.Item = new object();

            v.type = t;
            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Address is copied into address as given, with no check of its form, and documentation is
        /// added as in the other commented overloads.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, ItemChoiceType1 dataType, string Comment, string Address)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            v.address = Address;
            dataType t = new dataType();
            t.ItemElementName = dataType;
            t.Item = new object();
            v.type = t;
            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Input-side variant: with WithAddress set the variable gets the located-variable marker
        /// "%I*", whose asterisk leaves the exact input address open. With WithAddress false,
        /// address stays unset.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariableWithInputAddress(string Name, ItemChoiceType1 dataType, string Comment, bool WithAddress)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            if (WithAddress)
                v.address = "%I*";
            dataType t = new dataType();
            t.ItemElementName = dataType;
            t.Item = new object();
            v.type = t;
            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Derived-type version of the input overload. The type is referenced by name through
        /// dataTypeDerived, and an initial value is added as a simple value.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariableWithInputAddress(string Name, string deriveType, object InitialValue, string Comment, bool WithAddress)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            if (WithAddress)
                v.address = "%I*";

            dataType t = new dataType();
            // For derived types ItemElementName is always derived, and the actual type name lives
            // in the dataTypeDerived Item.
            t.ItemElementName = ItemChoiceType1.derived;
            t.Item = new dataTypeDerived() { name = deriveType };
            v.type = t;

            // A null InitialValue becomes an empty string here, since Convert.ToString returns
            // String.Empty for null.
            var s = new valueSimpleValue();
            // The value is written with the invariant culture, so a double such as 1.5 stays "1.5".
            s.value = Convert.ToString(InitialValue, CultureInfo.InvariantCulture);

            var var = new value();
            var.Item = s;
            v.initialValue = var;

            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Output counterpart of the elementary input overload: WithAddress gives "%Q*" instead of
        /// "%I*".
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariableWithOutputAddress(string Name, ItemChoiceType1 dataType, string Comment, bool WithAddress)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            if (WithAddress)
                v.address = "%Q*";
            dataType t = new dataType();
            t.ItemElementName = dataType;
            t.Item = new object();
            v.type = t;
            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Builds an element named xhtml in the XHTML namespace holding Comment as text and stores
        /// it as var's documentation; nothing is returned. Setting InnerText escapes markup, so a
        /// Comment such as "a&lt;b" is kept as literal text. Each call creates its own XmlDocument,
        /// which owns the new element.
        /// </summary>
        internal static void GetCommentElement(string Comment, varListPlainVariable var)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            var element = doc.CreateElement("xhtml", "http://www.w3.org/1999/xhtml");
            element.InnerText = Comment;

            var.documentation = element;
        }

        /// <summary>
        /// Elementary type with an initial value but no documentation. Convert.ToString with the
        /// invariant culture gives "1.5" for 1.5 and "True" for the bool true, and that text is
        /// stored as the simple value.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, ItemChoiceType1 dataType, object InitialValue)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            dataType t = new dataType();
            t.ItemElementName = dataType;
            t.Item = new object();
            v.type = t;

            var s = new valueSimpleValue();
            s.value = Convert.ToString(InitialValue, CultureInfo.InvariantCulture);

            var var = new value();
            var.Item = s;
            v.initialValue = var;

            return v;
        }

        /// <summary>
        /// Same as the previous overload plus documentation, which is attached after the initial
        /// value is set.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, ItemChoiceType1 dataType, object InitialValue, string Comment)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            dataType t = new dataType();
            t.ItemElementName = dataType;
            t.Item = new object();
            v.type = t;

            var s = new valueSimpleValue();
            s.value = Convert.ToString(InitialValue, CultureInfo.InvariantCulture);

            var var = new value();
            var.Item = s;
            v.initialValue = var;

            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Derived type by name only; deriveType is stored as given and is not checked against
        /// CheckIfTypeIsDerived.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, string deriveType)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t = new dataType();
            t.ItemElementName = ItemChoiceType1.derived;
            t.Item = new dataTypeDerived() { name = deriveType };
            v.type = t;

            return v;
        }

        /// <summary>
        /// Copies the base type's element kind together with its Item, such as a derived name or
        /// string length.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, dataTypeArray typeArray)
        {
            // Builds a fresh array type from an existing dataTypeArray, so the caller's outer type
            // object is not reused.
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;
            dataType t = new dataType();
            t.ItemElementName = ItemChoiceType1.array;
            dataType baseType = new dataType();
            baseType.ItemElementName = typeArray.baseType.ItemElementName;
            // A Json.NET JToken Item, the form an object-typed member takes after JSON
            // deserialization, is swapped for an empty object, as is a null Item. The element kind
            // survives, but any detail that JToken held does not. Any other Item object, such as a
            // dataTypeDerived, is reused by reference.
            baseType.Item = typeArray.baseType.Item is Newtonsoft.Json.Linq.JToken ? new object() : typeArray.baseType.Item ?? new object();
            // dimension is the same array instance as in typeArray, so changing the bounds through
            // one changes the other.
            t.Item = new dataTypeArray() { baseType = baseType, dimension = typeArray.dimension };
            v.type = t;

            return v;
        }

        internal static varListPlainVariable GetVarListPlainVariable(string Name, string deriveType, string Comment)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t = new dataType();
            t.ItemElementName = ItemChoiceType1.derived;
            t.Item = new dataTypeDerived() { name = deriveType };
            v.type = t;
            GetCommentElement(Comment, v);

            return v;
        }

        internal static varListPlainVariable GetVarListPlainVariable(string Name, string deriveType, object InitialValue)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t = new dataType();
            t.ItemElementName = ItemChoiceType1.derived;
            t.Item = new dataTypeDerived() { name = deriveType };
            v.type = t;

            var s = new valueSimpleValue();
            s.value = Convert.ToString(InitialValue, CultureInfo.InvariantCulture);

            var var = new value();
            var.Item = s;
            v.initialValue = var;

            return v;
        }

        internal static varListPlainVariable GetVarListPlainVariable(string Name, string deriveType, object InitialValue, string Comment)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t = new dataType();
            t.ItemElementName = ItemChoiceType1.derived;
            t.Item = new dataTypeDerived() { name = deriveType };
            v.type = t;

            var s = new valueSimpleValue();
            s.value = Convert.ToString(InitialValue, CultureInfo.InvariantCulture);

            var var = new value();
            var.Item = s;
            v.initialValue = var;
            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// One-dimension array of an elementary type. The bounds are written with int.ToString:
        /// lowerLimit 0 and upperLimit 9 give "0" and "9", which in IEC terms is ARRAY[0..9], ten
        /// elements. Neither bound is checked, so a lower bound above the upper one is passed
        /// through.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, ItemChoiceType1 dataType, int lowerLimit, int upperLimit)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t2 = new dataType();
            t2.ItemElementName = ItemChoiceType1.array;

            dataTypeArray a = new dataTypeArray();
            a.baseType = new dataType() { ItemElementName = dataType, Item = new object() };
            // A single rangeSigned, so every array overload here produces exactly one dimension.
            a.dimension = new rangeSigned[] { new rangeSigned() { lower = lowerLimit.ToString(), upper = upperLimit.ToString() } };
            t2.Item = a;
            v.type = t2;

            return v;
        }

        /// <summary>
        /// Same as the elementary array overload, but each element is the derived type named
        /// deriveType.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, string deriveType, int lowerLimit, int upperLimit)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t2 = new dataType();
            t2.ItemElementName = ItemChoiceType1.array;

            dataTypeArray a = new dataTypeArray();
            a.baseType = new dataType() { ItemElementName = ItemChoiceType1.derived, Item = new dataTypeDerived() { name = deriveType } };


            a.dimension = new rangeSigned[] { new rangeSigned() { lower = lowerLimit.ToString(), upper = upperLimit.ToString() } };
            t2.Item = a;
            v.type = t2;

            return v;
        }

        /// <summary>
        /// Array with an initial value. The whole InitialValue is written as one simple value
        /// string, not as a per-element array value.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariableWithInitalValue(string Name, ItemChoiceType1 dataType, int lowerLimit, int upperLimit, object InitialValue)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t2 = new dataType();
            t2.ItemElementName = ItemChoiceType1.array;

            dataTypeArray a = new dataTypeArray();
            a.baseType = new dataType() { ItemElementName = dataType, Item = new object() };
            a.dimension = new rangeSigned[] { new rangeSigned() { lower = lowerLimit.ToString(), upper = upperLimit.ToString() } };
            t2.Item = a;
            v.type = t2;

            var s = new valueSimpleValue();
            s.value = Convert.ToString(InitialValue, CultureInfo.InvariantCulture);

            var var = new value();
            var.Item = s;
            v.initialValue = var;

            return v;
        }

        /// <summary>
        /// Derived-element version of the previous overload; the initial value is handled the same
        /// way.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariableWithInitalValue(string Name, string deriveType, int lowerLimit, int upperLimit, object InitialValue)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t2 = new dataType();
            t2.ItemElementName = ItemChoiceType1.array;

            dataTypeArray a = new dataTypeArray();
            a.baseType = new dataType() { ItemElementName = ItemChoiceType1.derived, Item = new dataTypeDerived() { name = deriveType } };


            a.dimension = new rangeSigned[] { new rangeSigned() { lower = lowerLimit.ToString(), upper = upperLimit.ToString() } };
            t2.Item = a;
            v.type = t2;

            var s = new valueSimpleValue();
            s.value = Convert.ToString(InitialValue, CultureInfo.InvariantCulture);

            var var = new value();
            var.Item = s;
            v.initialValue = var;

            return v;
        }

        /// <summary>
        /// Elementary array with documentation and no initial value.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, ItemChoiceType1 dataType, int lowerLimit, int upperLimit, string Comment)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t = new dataType();
            t.ItemElementName = ItemChoiceType1.array;

            dataTypeArray a = new dataTypeArray();
            a.baseType = new dataType() { ItemElementName = dataType, Item = new object() };
            a.dimension = new rangeSigned[] { new rangeSigned() { lower = lowerLimit.ToString(), upper = upperLimit.ToString() } };
            t.Item = a;
            v.type = t;
            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Derived-element array with documentation and no initial value.
        /// </summary>
        internal static varListPlainVariable GetVarListPlainVariable(string Name, string derivedType, int lowerLimit, int upperLimit, string Comment)
        {
            varListPlainVariable v = new varListPlainVariable();
            v.name = Name;

            dataType t = new dataType();
            t.ItemElementName = ItemChoiceType1.array;

            dataTypeArray a = new dataTypeArray();
            a.baseType = new dataType() { ItemElementName = ItemChoiceType1.derived, Item = new dataTypeDerived() { name = derivedType } };


            a.dimension = new rangeSigned[] { new rangeSigned() { lower = lowerLimit.ToString(), upper = upperLimit.ToString() } };
            t.Item = a;
            v.type = t;
            GetCommentElement(Comment, v);

            return v;
        }

        /// <summary>
        /// Serializes o into a new XmlDocument and returns its root element; a null o throws at
        /// o.GetType(). A new XmlSerializer is built on each call.
        /// </summary>
        internal static System.Xml.XmlElement SerializeToXmlElement(object o)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // The navigator's writer appends its nodes only when it is closed, so DocumentElement
            // must be read after the using block ends, as it is here.
            using (System.Xml.XmlWriter writer = doc.CreateNavigator().AppendChild())
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its default xsi and xsd namespace declarations to the root.
                ns.Add("", "");
                new XmlSerializer(o.GetType()).Serialize(writer, o, ns);
            }
            return doc.DocumentElement;
        }
        internal static Attribute GetAttributeSymbol()
        {
            var a = new Attribute();
            // Reads the current settings on each call. If the settings, their TargetSystem, or a
            // non-OPC UA target apply, the result falls through to symbol=readwrite. Only the
            // BeckhoffTwinCAT3OpcUa target gets OPC.UA.DA=1 instead.
            if (BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.TargetSystem != null && BridelorCreatorGenerationSettings.Current.TargetSystem.TargetSystemInternal == BridelorCreatorTargetSystemsInternal.BeckhoffTwinCAT3OpcUa)
            {
                a.Name = "OPC.UA.DA";
                a.Value = "1";
                return a;
            }
            a.Name = "symbol";
            a.Value = "readwrite";

            return a;
        }

        /// <summary>
        /// Ignores the target system, so symbol=none is produced on the OPC UA target too.
        /// </summary>
        internal static Attribute GetAttributeSymbolNone()
        {
            var a = new Attribute();
            a.Name = "symbol";
            a.Value = "none";

            return a;
        }

        /// <summary>
        /// Only a name is set and Value stays unset, so this is a flag attribute; qualified_only
        /// below is built the same way.
        /// </summary>
        internal static Attribute GetAttributeInitOnOnlineChange()
        {
            var a = new Attribute();
            a.Name = "init_on_onlchange";

            return a;
        }

        /// <summary>
        /// Same target switch as GetAttributeSymbol. On the OPC UA target both read-only and
        /// read-write access therefore become the same OPC.UA.DA=1.
        /// </summary>
        internal static Attribute GetAttributeSymbolRead()
        {
            var a = new Attribute();
            if (BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.TargetSystem != null && BridelorCreatorGenerationSettings.Current.TargetSystem.TargetSystemInternal == BridelorCreatorTargetSystemsInternal.BeckhoffTwinCAT3OpcUa)
            {
                a.Name = "OPC.UA.DA";
                a.Value = "1";
                return a;
            }

            a.Name = "symbol";
            a.Value = "read";

            return a;
        }

        /// <summary>
        /// Returns the same pair whatever the target system.
        /// </summary>
        internal static Attribute GetAttributeSymbolReadStructuredType()
        {
            var a = new Attribute();
            a.Name = "OPC.UA.DA.StructuredType";
            a.Value = "1";

            return a;
        }

        internal static Attribute GetAttributeQualifiedOnly()
        {
            var a = new Attribute();
            a.Name = "qualified_only";

            return a;
        }

        /// <summary>
        /// Order is fixed: qualified_only first, then the target-dependent symbol attribute. Each
        /// helper creates new Attribute objects, so callers may change them without affecting other
        /// results.
        /// </summary>
        internal static Attributes GetAttributesArrayQualifiedOnlyAndSymbol()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[2];
            attributes.Attribute[0] = GetAttributeQualifiedOnly();
            attributes.Attribute[1] = GetAttributeSymbol();

            return attributes;
        }

        /// <summary>
        /// qualified_only followed by symbol=none, independent of the target.
        /// </summary>
        internal static Attributes GetAttributesArrayQualifiedOnlyAndSymbolNone()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[2];
            attributes.Attribute[0] = GetAttributeQualifiedOnly();
            attributes.Attribute[1] = GetAttributeSymbolNone();

            return attributes;
        }

        /// <summary>
        /// qualified_only followed by the target-dependent read attribute.
        /// </summary>
        internal static Attributes GetAttributesArrayQualifiedOnlyAndSymbolRead()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[2];
            attributes.Attribute[0] = GetAttributeQualifiedOnly();
            attributes.Attribute[1] = GetAttributeSymbolRead();

            return attributes;
        }

        internal static Attributes GetAttributesArrayQualifiedOnly()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[1];
            attributes.Attribute[0] = GetAttributeQualifiedOnly();

            return attributes;
        }

        internal static Attributes GetAttributesArraySymbol()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[1];
            attributes.Attribute[0] = GetAttributeSymbol();

            return attributes;
        }

        /// <summary>
        /// Single symbol=none entry, independent of the target.
        /// </summary>
        internal static Attributes GetAttributesArraySymbolAccessNone()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[1];
            attributes.Attribute[0] = GetAttributeSymbolNone();

            return attributes;
        }

        internal static Attributes GetAttributesArraySymbolAccessRead()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[1];
            attributes.Attribute[0] = GetAttributeSymbolRead();

            return attributes;
        }
        /// <summary>
        /// On the OPC UA target this yields OPC.UA.DA=1 plus OPC.UA.DA.StructuredType=1. On any
        /// other target it yields symbol=read plus the same structured-type flag.
        /// </summary>
        internal static Attributes GetAttributesArraySymbolAccessReadStructuredType()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[2];
            attributes.Attribute[0] = GetAttributeSymbolRead();
            attributes.Attribute[1] = GetAttributeSymbolReadStructuredType();

            return attributes;
        }

        /// <summary>
        /// Single flag attribute with no value.
        /// </summary>
        internal static Attributes GetAttributesArrayInitOnOnlineChange()
        {
            Attributes attributes = new Attributes();
            attributes.Attribute = new Attribute[1];
            attributes.Attribute[0] = GetAttributeInitOnOnlineChange();

            return attributes;
        }

        internal static string GetDriverInOutVariableName(BridelorCreatorDriver driver,BridelorCreatorDriverInOut inOut)
        {
            // A reference-group in/out with a non-empty ReferenceGroup gets one name per group:
            // group "A" gives "RefGroup_A" for every in/out of that group. The group text is not
            // passed through ToPlcOpenCompliantString. A reference-group in/out whose
            // ReferenceGroup is null or empty falls through to the per-driver form. That form is
            // FriendlyNameWoLeadingNumbers after ToPlcOpenCompliantString, an underscore, then the
            // in/out variable's own name.
            if (inOut.IsReferenceGroup && !string.IsNullOrEmpty(driver.ReferenceGroup))
                return "RefGroup_" + driver.ReferenceGroup;
            else
                return driver.FriendlyNameWoLeadingNumbers.ToPlcOpenCompliantString() + "_" + inOut.Variable.name;
        }
    }
}
