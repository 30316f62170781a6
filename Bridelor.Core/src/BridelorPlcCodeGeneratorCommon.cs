/*
 * Builds PLCopen XML global variable lists (varList objects) and Structured Text snippets for a
 * generated PLC project. The lists cover plant-wide, hardware-zone and per-sequence interface,
 * HMI, IO, parameter, driver and fault variables, and the snippets read zone feedback inputs and
 * drive zone outputs. Most list builders collect varListPlainVariable entries in a List and tag
 * the entry just added for OPC UA when the static BridelorCreatorGenerationSettings.Current asks
 * for it. They then wrap the array in a varList with attribute, object-id and sometimes
 * mixed-attribute addData blocks, and finish with GetVersionHeaderElement. The snippet helpers
 * share seq.PlcCode.Definitions, adding each BOOL temp variable by name only once; GeneratePlcCode
 * clears that list before a new run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Bridelor.Core.PlcOpen;

using static Bridelor.Core.StringExtensions;

namespace Bridelor.Core
{
    /// <summary>
    /// Contains the common PLC code generation methods.
    /// </summary>
    public static class BridelorPlcCodeGeneratorCommon
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Bridelor studio version.
        /// </summary>
        public static string GarreZaVersion { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Clear generated PlcCode in a sequence and generate new
        /// </summary>
        /// <param name="generationSettings">Bridelor PLC generation settings as <see cref="BridelorCreatorGenerationSettings"/></param>
        /// <param name="seq">Bridelor creator sequence as <see cref="BridelorCreatorSequence"/></param>
        public static void GeneratePlcCode(
            BridelorCreatorGenerationSettings generationSettings,
            BridelorCreatorSequence seq)
        {
            // Returns without touching anything when either argument is null, so a null settings
            // object leaves the sequence's existing PlcCode as it was; the old definitions are
            // cleared only after both checks pass.
            if (seq == null || generationSettings == null)
            {
                return;
            }

            // clear
            seq.PlcCode.Definitions.Clear();

            // generate codes
            var basicLibVersion = generationSettings.BasicLibVersion;

            // generate code if Basic 3.02.0 library is selected
            if (basicLibVersion == BridelorCreatorBasicLibVersion.V302)
            {
                // Code is produced only for the V302 Basic library; for any other BasicLibVersion
                // the method ends with seq.PlcCode.Definitions empty, because the clear above has
                // already run. The default definitions are created before the code block, so any
                // definition added later is appended after them.
                BridelorPlcCodeGenerator302.CreateDefaultVariableDefinitions(seq);
                BridelorPlcCodeGenerator302.GeneratePlcCodeBlock(generationSettings, seq);
            }
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Generates the Hardware Zone ST global variables.
        /// </summary>
        internal static varList GenerateHwZoneGvl(string HwZoneName, Guid ObjectId)
        {
            // Collects the declarations of the zone interface list. The list becomes an array only
            // after every optional attribute tag is attached, because AddAttributeSymbolConfig
            // edits the last element in place.
            List<varListPlainVariable> lstVarListPierVariable;

            lstVarListPierVariable = new List<varListPlainVariable>();

            // stHwzIf is the only variable in this list and is declared with the struct type
            // stHardwareZoneInterface.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stHwzIf", "stHardwareZoneInterface", " hardware zone interface"));

            // When the global settings exist and target OPC UA, the entry just added gets an extra
            // attribute block. The call must come straight after its Add because
            // AddAttributeSymbolConfig always tags the list's last element. The static Current is
            // read here rather than a parameter, so it must be set before generation for these
            // tags to appear; the same check recurs after nearly every Add in this class.
            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            varList returnedVarList;
            returnedVarList = new varList();

            // ToArray takes a snapshot, so anything added to the list after this line would not
            // reach the varList.
            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // The name is GVL_ plus the zone name exactly as passed, e.g. "Press" gives GVL_Press;
            // unlike GenerateHwZoneIoGvl, which reads NamePlcOpenCompliant, no name conversion
            // happens here.
            returnedVarList.name = "GVL_" + HwZoneName;

            // Index 0 holds the list-level attribute set with handleUnknown implementation, and
            // index 1 holds the object id with handleUnknown discard. In PLCopen XML,
            // handleUnknown tells an importing tool what to do with a block it does not
            // understand. Every non-persistent list builder below repeats this two-block layout.
            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            // The Guid is written with Guid.ToString(), the default 36-character hyphenated form,
            // inside an ObjectId element that the helper serializes.
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            // Sets the documentation header last. The varList overload embeds the static
            // GarreZaVersion, so that property should be set before generation; a null value
            // interpolates as an empty string, leaving "Version " with nothing after it.
            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates hardware zone HMI global variables.
        /// </summary>
        internal static varList GenerateHwZoneHmiGvl(string HwZoneName, Guid ObjectId)
        {
            List<varListPlainVariable> lstVarListPierVariable;

            lstVarListPierVariable = new List<varListPlainVariable>();

            // Declares the HMI interface struct stHmiIf. Each declaration below is followed by its
            // own OPC UA check, so each tag lands on the element it belongs to.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stHmiIf", "stHmiHardwareZone", " Hmi interface structure"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // xRelease is a plain BOOL with no address; the same name in the IO list from
            // GenerateHwZoneIoGvl lives in a different list, so the two do not clash.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xRelease", ItemChoiceType1.BOOL, " Hardware zone automatic release request"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // Named GVL_<zone>_HMI, which keeps it apart from the GVL_<zone> interface list built
            // from the same name input.
            returnedVarList.name = "GVL_" + HwZoneName + "_HMI";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates hardware zone IO global variables.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="hwZone">
        /// The Bridelor hardware zone.
        /// </param>
        internal static varList GenerateHwZoneIoGvl(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorHwZone hwZone,
            Guid ObjectId)
        {
            // Builds eleven key-switch, relay, button and lamp declarations, then
            // xGlobalFaultReset. Each of the eleven gets a hardware address only if its zone flag
            // is set and settings.RemoveHardwareAdressDeclarations is false.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            // Unlike the later entries, this one passes the type as the string "BOOL" plus an
            // extra "TRUE" argument ahead of the comment. The last argument decides the input
            // address: it is true only when ManualModeHardwareAddress is set and address
            // declarations are kept.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInputAddress("xManualModeKeySwitch", "BOOL", "TRUE", " zone manual mode Keyswitch", hwZone.ManualModeHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInputAddress("xAutomaticModeKeySwitch", ItemChoiceType1.BOOL, " zone automatic mode Keyswitch", hwZone.AutomaticModeHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInputAddress("xSafetyFunctionKeySwitch", ItemChoiceType1.BOOL, " zone Safety Function Keyswitch", hwZone.SafetyFunctionHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInputAddress("xEmergencyStopRelay", ItemChoiceType1.BOOL, " zone emergency stop relay", hwZone.EmergencyStopRelayHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInputAddress("xFaultReset", ItemChoiceType1.BOOL, " zone fault reset", hwZone.FaultResetHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInputAddress("xRelease", ItemChoiceType1.BOOL, " zone auto release", hwZone.FaultResetHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInputAddress("xLampTest", ItemChoiceType1.BOOL, " zone lamp test", hwZone.LampTestHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // From here the four lamp entries use GetVarListPlainVariableWithOutputAddress, under
            // the same flag-and-not-removed rule for the address.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithOutputAddress("xAutoLamp", ItemChoiceType1.BOOL, " zone automatic lamp indication", hwZone.AutoLampHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithOutputAddress("xSafetyGateLamp", ItemChoiceType1.BOOL, " zone safety gate lamp indication", hwZone.SafetyGateLampHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithOutputAddress("xEmergencyStopLamp", ItemChoiceType1.BOOL, " zone emergency stop lamp indication", hwZone.EmergencyStopLampHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithOutputAddress("xEocLamp", ItemChoiceType1.BOOL, " zone stop at end of cycle lamp indication", hwZone.EocLampHardwareAddress && !settings.RemoveHardwareAdressDeclarations));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // xGlobalFaultReset goes through the plain helper and so never receives a hardware
            // address, whatever the settings.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xGlobalFaultReset", ItemChoiceType1.BOOL, " global fault reset"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // The name comes from hwZone.NamePlcOpenCompliant with the suffix _IOs, e.g.
            // GVL_Press_IOs for a zone whose compliant name is Press.
            returnedVarList.name = "GVL_" + hwZone.NamePlcOpenCompliant + "_IOs";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates global gvl variables for general project information.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="plant">
        /// The project root object.
        /// </param>
        internal static varList GenerateGlobalGvl(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorPlant plant,
            Guid ObjectId)
        {
            // Collects the five fixed global entries (interface, request id, two validity flags,
            // license key), then one BOOL per distinct cross-sequence variable of the plant.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stGlobalIf", "stGlobalInterface", " Global interface"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("strRequestID", "STRING", " request id for verifying the license key"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xLicenseValid", ItemChoiceType1.BOOL, " is license valid or not"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xChecksumValid", ItemChoiceType1.BOOL, " is checksum valid or not"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // With no license key configured, strLicenseKey has no initial value. Otherwise the
            // key is wrapped in single quotes to form an ST string literal, e.g. the key ABC123
            // becomes the initial value 'ABC123'.
            if (string.IsNullOrEmpty(settings.TargetLicenseKey))
            {
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("strLicenseKey", "STRING", " license key for using the sequence without demo mode"));
            }
            else
            {
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("strLicenseKey", "STRING", "'" + settings.TargetLicenseKey + "'", " license key for using the sequence without demo mode"));
            }

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // A null AllCrossSequenceMasterSteps skips the block entirely; an empty collection
            // simply adds nothing.
            if (plant.AllCrossSequenceMasterSteps != null)
            {
                // first stays true until a variable is actually added, so only the first
                // declaration carries the comment text. Trace for steps with variables A, A, B: A
                // is added with the comment and first becomes false; the second A is found by
                // SingleOrDefault and dropped; B is added without a comment.
                var first = true;
                foreach (var crossSeq in plant.AllCrossSequenceMasterSteps)
                {
                    if (first)
                    {
                        // only generate once
                        var existingCrossSeqGvl = lstVarListPierVariable.SingleOrDefault(d => d.name == crossSeq.CrossSequenceVariable.ToPlcOpenCompliantString());
                        if (existingCrossSeqGvl == null)
                        {
                            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(crossSeq.CrossSequenceVariable.ToPlcOpenCompliantString(), ItemChoiceType1.BOOL, " Cross Sequence Master Setter Variables"));

                            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                            {
                                AddAttributeSymbolConfig(lstVarListPierVariable);
                            }

                            first = false;
                        }
                    }
                    else
                    {
                        var existingCrossSeqGvl = lstVarListPierVariable.SingleOrDefault(d => d.name == crossSeq.CrossSequenceVariable.ToPlcOpenCompliantString());
                        if (existingCrossSeqGvl == null)
                        {
                            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(crossSeq.CrossSequenceVariable.ToPlcOpenCompliantString(), ItemChoiceType1.BOOL));

                            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                            {
                                AddAttributeSymbolConfig(lstVarListPierVariable);
                            }
                        }
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // Both GenerateGlobalGvl overloads produce a list with this same fixed name,
            // GVL_Global.
            returnedVarList.name = "GVL_Global";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Overload without a plant: builds the same five fixed GVL_Global entries, attributes and
        /// header, but no cross-sequence variables, since there is no plant to read them from.
        /// </summary>
        internal static varList GenerateGlobalGvl(
            BridelorCreatorGenerationSettings settings,
            Guid ObjectId
            )
        {
            var lstVarListPierVariable = new List<varListPlainVariable>();

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stGlobalIf", "stGlobalInterface", " Global interface"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("strRequestID", "STRING", " request id for verifying the license key"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xLicenseValid", ItemChoiceType1.BOOL, " is license valid or not"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xChecksumValid", ItemChoiceType1.BOOL, " is checksum valid or not"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            if (string.IsNullOrEmpty(settings.TargetLicenseKey))
            {
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("strLicenseKey", "STRING", " license key for using the sequence without demo mode"));
            }
            else
            {
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("strLicenseKey", "STRING", "'" + settings.TargetLicenseKey + "'", " license key for using the sequence without demo mode"));
            }

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            returnedVarList.name = "GVL_Global";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates global HMI gvl variables.
        /// </summary>
        /// <param name="proj">
        /// The Bridelor project.
        /// </param>
        internal static varList GenerateGlobalHmiGvl(
            BridelorCreatorProjectSettings proj,
            Guid ObjectId)
        {
            var lstVarListPierVariable = new List<varListPlainVariable>();

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stHmiIf", "stHmiGlobalInterface", " HMI interface structure"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // Builds a comment mapping each language index to its LanguageId name and numeric
            // value. With two languages it reads " 0: <name> [<value>] | 1: <name> [<value>] | ",
            // and the declaration appends "-1: None". An empty language list leaves only the
            // leading space before that suffix.
            var lstLanguagesComment = " ";
            for (var lang = 0; lang < proj.Languages.Count; lang++)
            {
                lstLanguagesComment += $"{lang}: {Enum.GetName(typeof(LanguageId), proj.Languages[lang])} [{(int)proj.Languages[lang]}]";
                lstLanguagesComment += " | ";
            }

            // iHmiLanguageIndex starts at -1, matching the "-1: None" entry of the comment, so no
            // language is selected until an index is written.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("iHmiLanguageIndex", ItemChoiceType1.INT, -1, lstLanguagesComment + "-1: None"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // This reads BridelorCreatorGenerationSettings.Current without a null check, so Current
            // must be set before this is called.
            var maxEntries = BridelorCreatorGenerationSettings.Current.EnableGlobalFirstDetectedErrors ? BridelorCreatorGenerationSettings.Current.GlobalFirstDetectedErrorsMaximum - 1 : 0;
            // The array spans 0..maxEntries. With first-detected errors enabled and
            // GlobalFirstDetectedErrorsMaximum 10, it holds indices 0..9; when disabled, one
            // element 0..0 is still declared.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("aFirstDetectedErrorEntries", "stFirstDetectedErrorEntry", 0, maxEntries, " Global array for sequence first detected errors"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // Fixed name GVL_Global_HMI; proj is read only for its language list.
            returnedVarList.name = "GVL_Global_HMI";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Sets the element with version information to be included in PLC code documentation.
        /// </summary>
        public static void GetVersionHeaderElement(varList globalVars)
        {
            // A new XmlDocument serves only as a factory for the element; the element keeps that
            // document as its owner after it is assigned.
            var doc = new XmlDocument();
            // The two-argument CreateElement overload takes a qualified name and a namespace URI,
            // so this yields an element named xhtml in the XHTML namespace.
            var docEl = doc.CreateElement("xhtml", "http://www.w3.org/1999/xhtml");
            // InnerText escapes markup characters, and the \r\n sequences become literal line
            // breaks in the text. Only this varList overload appends the warning line against
            // manual edits; the globalVars and POU overloads write the shorter header.
            docEl.InnerText = $" copyright Bridelor Technology GmbH by Bridelor Studio\r\n Version {GarreZaVersion}\r\n This function has been automatically generated.\r\n\r\n ### PLEASE DO NOT MAKE ANY CHANGES MANUALLY HERE! Make the changes only in GarreZa ###\r\n";

            // Replaces any documentation already on the list, so calling this twice still leaves
            // exactly one header.
            globalVars.documentation = docEl;
        }

        /// <summary>
        /// Used for the group objects inside the mixed-attribute blocks; it writes the same header
        /// as the varList overload but without the manual-edit warning.
        /// </summary>
        public static void GetVersionHeaderElement(globalVars globalVars)
        {
            var doc = new XmlDocument();
            var docEl = doc.CreateElement("xhtml", "http://www.w3.org/1999/xhtml");
            docEl.InnerText = $" copyright Bridelor Technology GmbH by Bridelor Studio\r\n Version {GarreZaVersion}\r\n This function has been automatically generated.\r\n";

            globalVars.documentation = docEl;
        }

        /// <summary>
        /// Puts the same element instance on both the POU and its interface. pou.@interface is
        /// dereferenced without a check, so it must exist before this call.
        /// </summary>
        public static void GetVersionHeaderElement(projectTypesPou pou)
        {
            var doc = new XmlDocument();
            var docEl = doc.CreateElement("xhtml", "http://www.w3.org/1999/xhtml");
            docEl.InnerText = $" copyright Bridelor Technology GmbH by Bridelor Studio\r\n Version {GarreZaVersion}\r\n This function has been automatically generated.\r\n";

            pou.documentation = docEl;
            pou.@interface.documentation = docEl;
        }

        /// <summary>
        /// Generate the Hardware Zone parameters global variables.
        /// </summary>
        /// <param name="hwZone">The hardware zone object.</param>
        /// <returns>The generated var list.</returns>
        internal static varList GenerateHwZoneParametersGvl(BridelorCreatorHwZone hwZone, Guid ObjectId)
        {
            // Three lists back the persistent layout. lstPersistentVars holds the parameter
            // declarations, lstRetainVars receives only a placeholder, and lstCombinedVars is
            // their concatenation, used as the flat variable array of the returned varList.
            var lstPersistentVars = new List<varListPlainVariable>();
            var lstRetainVars = new List<varListPlainVariable>();
            var lstCombinedVars = new List<varListPlainVariable>();

            // A zone with no parameters yields null rather than an empty list, so callers must
            // read null as "no parameter list to emit".
            if (hwZone.Parameters == null || hwZone.Parameters.Count == 0)
            {
                return null;
            }

            foreach (var p in hwZone.Parameters)
            {
                // The HMI text doubles as the declaration comment, falling back to "no HMI Text"
                // when missing. The PLC type comes from mapping the parameter's TwinCatDataType
                // through GetBasicItemDataType.
                var @var = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(p.VariableName, BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(p.TwinCatDataType), string.IsNullOrEmpty(p.HmiText) ? "no HMI Text" : p.HmiText);
                value initialValue;
                // GetParameterInitialValue may replace @var.type.Item for STRING parameters, so it
                // runs after the variable is built and before the variable is stored. The value
                // wrapper is attached even when the call returns null for a blank initial value,
                // leaving value.Item null.
                var valueVar = GetParameterInitialValue(p, @var);
                initialValue = new value();
                initialValue.Item = valueVar;
                @var.initialValue = initialValue;
                // %I* and %Q* are IEC 61131-3 address declarations whose position (*) is left for
                // the I/O configuration to assign. When both hardware flags are set, the output
                // check runs second and %Q* wins. A null Current leaves the parameter with no
                // address.
                if (p.DeclarationAsHardwareInput && BridelorCreatorGenerationSettings.Current != null && !BridelorCreatorGenerationSettings.Current.RemoveHardwareAdressDeclarations)
                {
                    @var.address = "%I*";
                }

                if (p.DeclarationAsHardwareOutput && BridelorCreatorGenerationSettings.Current != null && !BridelorCreatorGenerationSettings.Current.RemoveHardwareAdressDeclarations)
                {
                    @var.address = "%Q*";
                }

                lstPersistentVars.Add(@var);

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstPersistentVars);
                }
            }

            // Parameters are copied into the combined list before the placeholder, so the combined
            // order matches the persistent group followed by the second group.
            foreach (var item in lstPersistentVars)
            {
                lstCombinedVars.Add(item);
            }

            // Two separate placeholder objects with the same name are made, one for the flat array
            // and one for the second group, so that group in the mixed-attribute description is
            // never empty.
            lstCombinedVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));
            lstRetainVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));

            // The outer list is flagged persistent and not retain. Its variable array is the
            // combined list, placeholder included.
            varList returnedVarList;
            returnedVarList = new varList();
            returnedVarList.variable = lstCombinedVars.ToArray();
            returnedVarList.persistent = true;
            returnedVarList.retain = false;
            returnedVarList.name = "GVL_" + hwZone.NamePlcOpenCompliant + "_Parameters";

            // First group of the mixed-attribute description: the real parameters, marked
            // persistent, with their own attribute block and the short version header.
            globalVars persistentGlobalVars;
            persistentGlobalVars = new globalVars();
            persistentGlobalVars.variable = lstPersistentVars.ToArray();
            persistentGlobalVars.persistent = true;
            persistentGlobalVars.retain = false;
            persistentGlobalVars.name = "GVL_" + hwZone.NamePlcOpenCompliant + "_Parameters";
            persistentGlobalVars.addData = new addDataData[1];
            persistentGlobalVars.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            persistentGlobalVars.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            persistentGlobalVars.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            persistentGlobalVars.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());

            // The header must be set before SerializeToXmlElement(combinedVars) further down,
            // because that call turns the group into XML and later changes to the object would not
            // reach that element.
            GetVersionHeaderElement(persistentGlobalVars);

            // Second group: neither persistent nor retain, holding only the placeholder, under the
            // same list name as the first group.
            globalVars retainGlobalVars;
            retainGlobalVars = new globalVars();
            retainGlobalVars.variable = lstRetainVars.ToArray();
            retainGlobalVars.persistent = false;
            retainGlobalVars.retain = false;
            retainGlobalVars.name = "GVL_" + hwZone.NamePlcOpenCompliant + "_Parameters";

            // The groups are listed in the same order as their variables appear in
            // lstCombinedVars: persistent parameters first, placeholder last.
            var combinedVars = new MixedAttrsVarList
            {
                GlobalVars = new[] { persistentGlobalVars, retainGlobalVars }
            };

            // Three blocks here: the usual attributes and object id, plus a mixedattrsvarlist
            // block carrying the serialized MixedAttrsVarList with both groups.
            returnedVarList.addData = new addDataData[3];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });
            returnedVarList.addData[2] = new addDataData();
            // The mixedattrsvarlist block uses handleUnknown implementation, like the attribute
            // block, rather than discard like the object id.
            returnedVarList.addData[2].name = "http://www.3s-software.com/plcopenxml/mixedattrsvarlist";
            returnedVarList.addData[2].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[2].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(combinedVars);

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generate the plant parameters global variables.
        /// </summary>
        /// <param name="plant">The Bridelor plant object.</param>
        /// <returns>The generated var list.</returns>
        internal static varList GeneratePlantParametersGvl(BridelorCreatorPlant plant, Guid ObjectId)
        {
            // Same persistent layout as GenerateHwZoneParametersGvl, written with object
            // initializers, for plant parameters under the fixed name GVL_Global_Parameters.
            var lstPersistentVars = new List<varListPlainVariable>();
            var lstRetainVars = new List<varListPlainVariable>();
            var lstCombinedVars = new List<varListPlainVariable>();

            // A plant without parameters yields null rather than an empty list.
            if (plant.Parameters == null || plant.Parameters.Count == 0)
            {
                return null;
            }

            foreach (var p in plant.Parameters)
            {
                // The steps per parameter match the hardware zone version: declaration, initial
                // value through GetParameterInitialValue (which may swap in a STRING type), an
                // optional %I* or %Q* address with output winning, then the OPC UA tag on the
                // element just added.
                var @var = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(p.VariableName, BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(p.TwinCatDataType), string.IsNullOrEmpty(p.HmiText) ? "no HMI Text" : p.HmiText);
                value initialValue;
                var valueVar = GetParameterInitialValue(p, @var);
                initialValue = new value();
                initialValue.Item = valueVar;
                @var.initialValue = initialValue;
                if (p.DeclarationAsHardwareInput && BridelorCreatorGenerationSettings.Current != null && !BridelorCreatorGenerationSettings.Current.RemoveHardwareAdressDeclarations)
                {
                    @var.address = "%I*";
                }

                if (p.DeclarationAsHardwareOutput && BridelorCreatorGenerationSettings.Current != null && !BridelorCreatorGenerationSettings.Current.RemoveHardwareAdressDeclarations)
                {
                    @var.address = "%Q*";
                }

                lstPersistentVars.Add(@var);

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstPersistentVars);
                }
            }

            foreach (var item in lstPersistentVars)
            {
                lstCombinedVars.Add(item);
            }

            lstCombinedVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));
            lstRetainVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));

            // The outer list's flags and name are set here, but its addData is assigned only
            // further down, once combinedVars exists to be serialized into it.
            var returnedVarList = new varList { variable = lstCombinedVars.ToArray(), persistent = true, retain = false, name = "GVL_Global_Parameters" };

            // The persistent group carries only an attribute block; the object id belongs to the
            // outer list alone.
            var persistentGlobalVars = new globalVars
                                           {
                                               variable = lstPersistentVars.ToArray(),
                                               persistent = true,
                                               retain = false,
                                               name = "GVL_Global_Parameters",
                                               addData =
                                                   new[]
                                                       {
                                                           new addDataData
                                                               {
                                                                   name =
                                                                       "http://www.3s-software.com/plcopenxml/attributes",
                                                                   handleUnknown =
                                                                       addDataDataHandleUnknown.implementation,
                                                                   Any =
                                                                       BridelorPlcCodeGeneratorHelper
                                                                       .SerializeToXmlElement(
                                                                           BridelorPlcCodeGeneratorHelper
                                                                               .GetAttributesArrayQualifiedOnlyAndSymbol())
                                                               }
                                                       }
                                           };

            // The header is set before combinedVars is serialized below, so it is included in the
            // mixed-attribute XML.
            GetVersionHeaderElement(persistentGlobalVars);

            // The second group holds only the placeholder and has neither attributes nor header.
            var retainGlobalVars = new globalVars { variable = lstRetainVars.ToArray(), persistent = false, retain = false, name = "GVL_Global_Parameters" };

            var combinedVars = new MixedAttrsVarList
                                   {
                                       GlobalVars = new[] { persistentGlobalVars, retainGlobalVars }
                                   };

            // The outer list's three addData blocks come last because the third one serializes the
            // finished combinedVars at this point.
            returnedVarList.addData = new[]
                                          {
                                              new addDataData
                                                  {
                                                      name = "http://www.3s-software.com/plcopenxml/attributes", 
                                                      handleUnknown = addDataDataHandleUnknown.implementation, 
                                                      Any =
                                                          BridelorPlcCodeGeneratorHelper
                                                          .SerializeToXmlElement(
                                                              BridelorPlcCodeGeneratorHelper
                                                                  .GetAttributesArrayQualifiedOnlyAndSymbol())
                                                  }, 
                                              new addDataData
                                                  {
                                                      name = "http://www.3s-software.com/plcopenxml/objectid", 
                                                      handleUnknown = addDataDataHandleUnknown.discard, 
                                                      Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() })
                                                  },
                                              new addDataData
                                                  {
                                                      name = "http://www.3s-software.com/plcopenxml/mixedattrsvarlist", 
                                                      handleUnknown = addDataDataHandleUnknown.implementation, 
                                                      Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(combinedVars)
                                                  }
                                          };

            GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generate the sequence parameters global variables.
        /// </summary>
        /// <param name="seq">The Bridelor sequence object.</param>
        /// <returns>The generated var list.</returns>
        internal static varList GenerateSeqParametersGvl(BridelorCreatorSequence seq, Guid ObjectId)
        {
            var lstPersistentVars = new List<varListPlainVariable>();
            var lstRetainVars = new List<varListPlainVariable>();
            var lstCombinedVars = new List<varListPlainVariable>();

            // Sequence parameters use the same persistent layout under GVL_<sequence>_Parameters.
            // Two things differ from the zone and plant versions: the STRING length is set from
            // PlcStringLength even when there is no initial value, and an initial value is
            // attached only when one is returned.
            if (seq.Parameters == null || seq.Parameters.Count == 0)
            {
                return null;
            }

            foreach (var p in seq.Parameters)
            {
                var @var = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(p.VariableName, BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(p.TwinCatDataType), string.IsNullOrEmpty(p.HmiText) ? "no HMI Text" : p.HmiText);

                // For STRING parameters, the length is set on the type produced by
                // GetBasicItemDataType; the pattern match skips any Item that is not a
                // dataTypeString. If the parameter also has an initial value,
                // GetParameterInitialValue then installs a fresh dataTypeString with the same
                // length.
                if (@var.type.ItemElementName == ItemChoiceType1.@string && @var.type.Item is dataTypeString stringType)
                {
                    stringType.length = p.PlcStringLength.ToString();
                }

                // A blank InitialValue returns null, and initialValue stays unset, so the
                // declaration has no initializer at all.
                var valueVar = GetParameterInitialValue(p, @var);
                if (valueVar != null)
                {
                    var initialValue = new value();
                    initialValue.Item = valueVar;
                    @var.initialValue = initialValue;
                }

                if (p.DeclarationAsHardwareInput && BridelorCreatorGenerationSettings.Current != null && !BridelorCreatorGenerationSettings.Current.RemoveHardwareAdressDeclarations)
                {
                    @var.address = "%I*";
                }

                if (p.DeclarationAsHardwareOutput && BridelorCreatorGenerationSettings.Current != null && !BridelorCreatorGenerationSettings.Current.RemoveHardwareAdressDeclarations)
                {
                    @var.address = "%Q*";
                }

                lstPersistentVars.Add(@var);

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstPersistentVars);
                }
            }

            foreach (var item in lstPersistentVars)
            {
                lstCombinedVars.Add(item);
            }

            lstCombinedVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));
            lstRetainVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));

            // The name is computed once and reused for the outer list and both groups, so the
            // three names cannot drift apart.
            var gvlName = "GVL_" + seq.NamePlcOpenCompliant + "_Parameters";

            // The flat array includes the placeholder, in the same order as the two groups in
            // combinedVars.
            var returnedVarList = new varList { variable = lstCombinedVars.ToArray(), persistent = true, retain = false, name = gvlName };

            var persistentGlobalVars = new globalVars
            {
                variable = lstPersistentVars.ToArray(),
                persistent = true,
                retain = false,
                name = gvlName,
                addData = new[]
                {
                    new addDataData
                    {
                        name = "http://www.3s-software.com/plcopenxml/attributes",
                        handleUnknown = addDataDataHandleUnknown.implementation,
                        Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol())
                    }
                }
            };

            GetVersionHeaderElement(persistentGlobalVars);

            var retainGlobalVars = new globalVars { variable = lstRetainVars.ToArray(), persistent = false, retain = false, name = gvlName };

            var combinedVars = new MixedAttrsVarList
            {
                GlobalVars = new[] { persistentGlobalVars, retainGlobalVars }
            };

            // The outer blocks are built after combinedVars is complete, since the third block
            // serializes it here.
            returnedVarList.addData = new[]
            {
                new addDataData
                {
                    name = "http://www.3s-software.com/plcopenxml/attributes",
                    handleUnknown = addDataDataHandleUnknown.implementation,
                    Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol())
                },
                new addDataData
                {
                    name = "http://www.3s-software.com/plcopenxml/objectid",
                    handleUnknown = addDataDataHandleUnknown.discard,
                    Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() })
                },
                new addDataData
                {
                    name = "http://www.3s-software.com/plcopenxml/mixedattrsvarlist",
                    handleUnknown = addDataDataHandleUnknown.implementation,
                    Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(combinedVars)
                }
            };

            // The version header goes on the outer list last.
            GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Get initial value for parameter
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="var">The variable declaration of the parameter.</param>
        /// <returns>The initial value, or null if the parameter has none.</returns>
        internal static valueSimpleValue GetParameterInitialValue(BridelorCreatorParameter parameter, varListPlainVariable @var)
        {
            // Returns a valueSimpleValue holding the ST literal text of the parameter's initial
            // value, or null for a blank one. For STRING parameters it also replaces
            // @var.type.Item, changing the caller's variable in place.
            valueSimpleValue varValues = new valueSimpleValue();

            // Whitespace-only text counts as blank, so "  " returns null just as null or empty
            // text does.
            if (string.IsNullOrWhiteSpace(parameter.InitialValue))
            {
                varValues = null;
                return varValues;
            }

            if (parameter.TwinCatDataType == ParameterTwinCatType.TIME)
            {
                // Text already containing t#, in any case, is taken as a complete TIME literal and
                // passed through unchanged, e.g. "T#1S500MS" stays as it is.
                if (parameter.InitialValue.ToLower().Contains("t#"))
                {
                    varValues.value = parameter.InitialValue;
                }
                else
                {
                    // A bare number gets a T# prefix and an upper-case unit suffix chosen from
                    // Unit, which is matched case-insensitively. Example: InitialValue "500" with
                    // Unit "ms" gives "T#500MS"; with Unit "s" it gives "T#500S".
                    if (!string.IsNullOrWhiteSpace(parameter.Unit))
                    {
                        switch (parameter.Unit.ToLower())
                        {
                            case "s":
                                varValues.value = "T#" + parameter.InitialValue + "S";
                                break;

                            case "ms":
                                varValues.value = "T#" + parameter.InitialValue + "MS";
                                break;

                            case "m":
                                varValues.value = "T#" + parameter.InitialValue + "M";
                                break;

                            case "h":
                                varValues.value = "T#" + parameter.InitialValue + "H";
                                break;

                            case "d":
                                varValues.value = "T#" + parameter.InitialValue + "D";
                                break;

                            default:
                                break;
                        }
                    }
                    else
                    {
                        // With no unit the number gets a seconds suffix, e.g. "5" becomes "T#5s";
                        // this is the one path that writes a lower-case suffix.
                        varValues.value = "T#" + parameter.InitialValue + "s";
                    }

                }
            }
            else if (parameter.TwinCatDataType == ParameterTwinCatType.STRING)
            {
                // A new dataTypeString sized by PlcStringLength replaces whatever type object @var
                // had.
                dataTypeString datatype = new dataTypeString();
                datatype.length = parameter.PlcStringLength.ToString();
                @var.type.Item = datatype;
                // The text is used as given. No quotes are added here, unlike the license key in
                // GenerateGlobalGvl.
                varValues.value = parameter.InitialValue;
            }
            else
            {
                // Every other type uses the text verbatim as the literal, e.g. "1.5" for a REAL.
                varValues.value = parameter.InitialValue;
            }



            return varValues;
        }

        /// <summary>
        /// Generates the sequence virtual or hardware input/output variables from zones.
        /// </summary>
        internal static varList GenerateSequenceIOs(BridelorCreatorGenerationSettings settings, BridelorCreatorSequence seq, Guid ObjectId)
        {
            // Collects one declaration per distinct virtual input and output name of the sequence,
            // inputs first and outputs after. Each output group collapses into a single BOOL.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            // input variables first
            foreach (var zoneIn in seq.Zones.OfType<IBridelorCreatorZoneIn>())
            {
                // Decision, cross-sequence, timer and memory set/reset zones get no input
                // declaration here. The as-casts require every IBridelorCreatorZoneIn in Zones to
                // be a BridelorCreatorZoneBase.
                if ((zoneIn as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.DecisionXOR ||
                    (zoneIn as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceMasterGetter ||
                    (zoneIn as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceMasterSetter ||
                    (zoneIn as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveGetter ||
                    (zoneIn as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveSetter ||
                    (zoneIn as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.Timer ||
                    zoneIn is BridelorCreatorZoneMemSet ||
                    zoneIn is BridelorCreatorZoneMemReset
                    )
                {
                    continue;
                }

                ItemChoiceType1 itemChoiceType1;
                // The PLC type comes from the input mode. Digital maps to BOOL; AnalogValue and
                // ParameterList to REAL; AnalogParameter to the setpoint parameter's type, or REAL
                // when none is set; any other mode to ANY.
                switch (zoneIn.InputMode)
                {
                    // ParameterInput zones compare a parameter variable (see
                    // GetInputParameterVariableName) rather than a declared input, so the zone is
                    // skipped before any declaration is built.
                    case BridelorCreatorZoneSignalModeIn.ParameterInput:
                        {
                            // skip undeclared inputs
                            continue;
                        }

                    case BridelorCreatorZoneSignalModeIn.Digital:
                        {
                            itemChoiceType1 = ItemChoiceType1.BOOL;
                            break;
                        }

                    case BridelorCreatorZoneSignalModeIn.AnalogValue:
                        {
                            itemChoiceType1 = ItemChoiceType1.REAL;
                            break;
                        }

                    case BridelorCreatorZoneSignalModeIn.AnalogParameter:
                        {
                            if (zoneIn.InputAnalogSetpointParameter != null)
                            {
                                itemChoiceType1 = BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(zoneIn.InputAnalogSetpointParameter.TwinCatDataType);
                            }
                            else
                            {
                                itemChoiceType1 = ItemChoiceType1.REAL;
                            }

                            break;
                        }
                    case BridelorCreatorZoneSignalModeIn.ParameterList:
                        {
                            itemChoiceType1 = ItemChoiceType1.REAL;
                            break;
                        }
                    default:
                        {
                            itemChoiceType1 = ItemChoiceType1.ANY;
                            break;
                        }
                }

                // Zones without a VirtualInput name declare nothing. The name is made
                // PLC-compliant, and the comment becomes "Input: ..." or "Input: no description".
                if (!string.IsNullOrEmpty(zoneIn.VirtualInput))
                {
                    var variableDefinitionVirtualInput = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(zoneIn.VirtualInput.ToPlcOpenCompliantString(), itemChoiceType1, string.IsNullOrEmpty(zoneIn.InputDescription) ? "Input: no description" : "Input: " + zoneIn.InputDescription);
                    // Hardware input zones get the open %I* address unless settings asks to drop
                    // address declarations; settings here is the argument, not the static Current.
                    if (zoneIn.DeclarationAsHardwareInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        variableDefinitionVirtualInput.address = "%I*";
                    }

                    // avoid duplicates
                    var sameExistingNamedVariable = lstVarListPierVariable.SingleOrDefault(d => d.name == variableDefinitionVirtualInput.name);
                    if (sameExistingNamedVariable == null)
                    {
                        lstVarListPierVariable.Add(variableDefinitionVirtualInput);

                        if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                        {
                            AddAttributeSymbolConfig(lstVarListPierVariable);
                        }
                    }
                }
            }

            var lstOutputGroups = seq.Zones.OfType<IBridelorCreatorZoneOut>().Select(x => x.OutputGroup).Distinct().ToList();

            // output variables afterwards
            foreach (var zoneOut in seq.Zones.OfType<IBridelorCreatorZoneOut>())
            {
                // Outputs skip decision and cross-sequence zones, memory set zones that have a
                // parent, and memory reset zones whose memory set has a parent. Unlike the input
                // loop, timer zones are not skipped here.
                if ((zoneOut as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.DecisionXOR || 
                    (zoneOut as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceMasterGetter ||
                    (zoneOut as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceMasterSetter ||
                    (zoneOut as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveGetter ||
                    (zoneOut as BridelorCreatorZoneBase).SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveSetter ||
                    zoneOut is BridelorCreatorZoneMemSet && (zoneOut as BridelorCreatorZoneMemSet).ZoneMemParent != null ||
                    zoneOut is BridelorCreatorZoneMemReset && (zoneOut as BridelorCreatorZoneMemReset).ZoneMemSet != null && (zoneOut as BridelorCreatorZoneMemReset).ZoneMemSet.ZoneMemParent != null)
                {
                    continue;
                }

                ItemChoiceType1 itemChoiceType1;

                // A zone in an output group does not declare its own virtual output. One shared
                // BOOL, named by GetVariableNameOfGroupOutput, is declared per group, and the loop
                // continues before the mode switch.
                if (!string.IsNullOrEmpty(zoneOut.OutputGroup))
                {
                    var nameOfOutputGroup = GetVariableNameOfGroupOutput(zoneOut);
                    var variableDefinitionOutputGroup = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(nameOfOutputGroup, ItemChoiceType1.BOOL, "Common variable of output group " + zoneOut.OutputGroup);
                    var outputGroupMemberZones = seq.Zones.OfType<IBridelorCreatorZoneOut>().Where(z => z.OutputGroup == zoneOut.OutputGroup);
                    // The group variable gets %Q* if any zone with that group name is a hardware
                    // output, including zones the skip test above passed over. Example: group
                    // Clamp with zone A virtual and zone B hardware yields one o_xOutputGroup_
                    // variable with %Q*.
                    var anyMemberHardwareOutput = outputGroupMemberZones.Any(z => z.DeclarationAsHardwareOutput);
                    if (anyMemberHardwareOutput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        variableDefinitionOutputGroup.address = "%Q*";
                    }

                    // The first member of a group creates the declaration; later members find it
                    // by name and add nothing.
                    var sameExistingNamedVariable = lstVarListPierVariable.SingleOrDefault(d => d.name == variableDefinitionOutputGroup.name);
                    if (sameExistingNamedVariable == null)
                    {
                        lstVarListPierVariable.Add(variableDefinitionOutputGroup);

                        if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                        {
                            AddAttributeSymbolConfig(lstVarListPierVariable);
                        }
                    }

                    continue;
                }

                // The output type mapping mirrors the input one: Digital gives BOOL; AnalogValue
                // and ParameterList give REAL; AnalogParameter gives the setpoint parameter's type
                // or REAL; anything else gives ANY.
                switch (zoneOut.OutputMode)
                {
                    case BridelorCreatorZoneSignalMode.Digital:
                        {
                            itemChoiceType1 = ItemChoiceType1.BOOL;
                            break;
                        }

                    case BridelorCreatorZoneSignalMode.AnalogValue:
                        {
                            itemChoiceType1 = ItemChoiceType1.REAL;
                            break;
                        }

                    case BridelorCreatorZoneSignalMode.AnalogParameter:
                        {
                            if (zoneOut.OutputAnalogSetpointParameter != null)
                            {
                                itemChoiceType1 = BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(zoneOut.OutputAnalogSetpointParameter.TwinCatDataType);
                            }
                            else
                            {
                                itemChoiceType1 = ItemChoiceType1.REAL;
                            }

                            break;
                        }
                    case BridelorCreatorZoneSignalMode.ParameterList:
                        {
                            itemChoiceType1 = ItemChoiceType1.REAL;
                            break;
                        }
                    default:
                        {
                            itemChoiceType1 = ItemChoiceType1.ANY;
                            break;
                        }
                }

                // Only zones with a VirtualOutput name declare it. Analog zones declare their
                // typed output here, while GetOutputPlcCode gives them a separate BOOL temp
                // variable.
                if (!string.IsNullOrEmpty(zoneOut.VirtualOutput))
                {
                    var variableDefinitionVirtualOutput = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(zoneOut.VirtualOutput.ToPlcOpenCompliantString(), itemChoiceType1, string.IsNullOrEmpty(zoneOut.OutputDescription) ? "Output: no description" : "Output: " + zoneOut.OutputDescription);

                    // %Q* is added for hardware output zones unless the settings argument removes
                    // address declarations.
                    if (zoneOut.DeclarationAsHardwareOutput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        variableDefinitionVirtualOutput.address = "%Q*";
                    }

                    // avoid duplicates
                    var sameExistingNamedVariable = lstVarListPierVariable.SingleOrDefault(d => d.name == variableDefinitionVirtualOutput.name);
                    if (sameExistingNamedVariable == null)
                    {
                        lstVarListPierVariable.Add(variableDefinitionVirtualOutput);

                        if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                        {
                            AddAttributeSymbolConfig(lstVarListPierVariable);
                        }
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // List name GVL_<sequence>_IOs, built from the sequence's compliant name.
            returnedVarList.name = "GVL_" + seq.NamePlcOpenCompliant + "_IOs";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Gets the variable name of output group.
        /// </summary>
        /// <param name="zoneOut"> BridelorCreatorZone as zone to output group. </param> 
        /// <returns>The variable name as <see cref="string"/>.</returns>
        public static string GetVariableNameOfGroupOutput(IBridelorCreatorZoneOut zoneOut)
        {
            // Both overloads build the name from the same prefix and compliant conversion, so the
            // declaration made in GenerateSequenceIOs matches references built from a bare group
            // string.
            return "o_xOutputGroup_" + zoneOut.OutputGroup.ToPlcOpenCompliantString();
        }

        /// <summary>
        /// Gets the variable name of output group.
        /// </summary>
        /// <returns>The variable name as <see cref="string"/>.</returns>
        internal static string GetVariableNameOfGroupOutput(string outputGroup)
        {
            // String overload for callers that hold only the group name; it must keep the same
            // prefix as the zone overload above.
            return "o_xOutputGroup_" + outputGroup.ToPlcOpenCompliantString();
        }

        /// <summary>
        /// Generates the sequence global variable list for HMI communication.
        /// </summary>
        /// <param name="seq">The Bridelor sequence object.</param>
        internal static varList GenerateSequenceGvlHMI(BridelorCreatorSequence seq, Guid ObjectId)
        {
            var lstVarListPierVariable = new List<varListPlainVariable>();
            // GetNextLampNumber gives the next free lamp index, so numLamps is the highest index
            // in use and every bit array below spans 0..numLamps. Example: next number 25 gives
            // arrays of 25 elements, 0..24.
            var numLamps = seq.GetNextLampNumber() - 1;

            // stHmiIf comes first and is tagged on its own before the next entry is added.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stHmiIf", "stHmiSequence", "Hmi interface structure"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xHmiPbSingleStepNextCycle", ItemChoiceType1.BOOL, "Extended push button for 'single step next cycle' feature"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // optionally HMI info structure for 3rd party HMIs only
            if (BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.GenerateCodeForThirdPartyHMI)
            {
                // The third-party interface depends on the static Current settings; a null Current
                // omits it and the text arrays further down.
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stHmiThirdPartyIf", "stHmiThirdPartySequence", "Hmi Third Party interface structure"));

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstVarListPierVariable);
                }
            }

            // aHmi, aHmiStored and aHmiMon share the bounds 0..numLamps, so one lamp index
            // addresses the same bit in each array.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("aHmi", ItemChoiceType1.BOOL, 0, numLamps, "Bit array, it is generated in GarreZa"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // aHmiStored is declared only when the sequence stores interlocks.
            if (seq.InterlockStored)
            {
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("aHmiStored", ItemChoiceType1.BOOL, 0, numLamps, "Bit array, it is generated in GarreZa"));

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstVarListPierVariable);
                }
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("aHmiMon", ItemChoiceType1.BOOL, 0, numLamps, "Bit array, it is generated in GarreZa"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            // The monitoring buffer spans 0..MonitoringBufferLength-1 only when a monitoring
            // operand is present; otherwise a single element, 0..0, is still declared.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("aHmiMonBuffer", "stMonitoring", 0, seq.ContainsMonitoringOperand ? seq.MonitoringBufferLength - 1 : 0, "Bit monitoring buffer array, it is generated in GarreZa"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                // Uses the structured-type attribute variant, which replaces the element's addData
                // rather than appending to it.
                AddAttributeSymbolConfigStructuredType(lstVarListPierVariable);
            }

            // optionally HMI texts structure for 3rd party HMIs only
            if (BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.GenerateCodeForThirdPartyHMI)
            {
                // Builds an ST array initializer with one quoted text per lamp index
                // 0..numLamps, for example "['Internal: reserved bit 0', 'Internal: Manual
                // Operation Complete']".
                var lampTextContent = "[";
                // One entry per lamp index keeps the initializer length equal to the aHmiTexts
                // bounds. Indices 0 to 10 carry fixed internal texts; higher ones are looked up
                // from the zones.
                for (var i = 0; i <= numLamps; i++)
                {
                    lampTextContent += "'";
                    switch (i)
                    {
                        case 0: lampTextContent += "Internal: reserved bit 0"; break;
                        case 1: lampTextContent += "Internal: Manual Operation Complete"; break;
                        case 2: lampTextContent += "Internal: Press Automatic Release"; break;
                        case 3: lampTextContent += "Internal: Waiting Step Single button pressed (only in Single Step Mode)"; break;
                        case 4: lampTextContent += "Internal: End of Cycle reached"; break;
                        case 5: lampTextContent += "Internal: Waiting for Automatic select"; break;
                        case 6: lampTextContent += "Internal: Manual Free still selected"; break;
                        case 7: lampTextContent += "Internal: reserved bit 7"; break;
                        case 8: lampTextContent += "Internal: reserved bit 8"; break;
                        case 9: lampTextContent += "Internal: reserved bit 9"; break;
                        case 10: lampTextContent += "Internal: Safety Function still selected"; break;
                        default:
                            // A lamp index is matched first against a zone's Lamp, then against a
                            // zone's LampPair. HmiDisplayText wins over the zone name, and an
                            // index used by neither gets NoText. SingleOrDefault expects at most
                            // one zone per Lamp or LampPair value.
                            var zone = seq.Zones.SingleOrDefault(z => z.Lamp == i);
                            var zonePairCheck = seq.Zones.SingleOrDefault(z => z.LampPair == i);
                            if (zone != null)
                            {
                                lampTextContent += string.IsNullOrEmpty(zone.HmiDisplayText) ? "Bit: " + zone.Name : "Bit: " + zone.HmiDisplayText;
                            }
                            else if (zonePairCheck != null)
                            {
                                lampTextContent += string.IsNullOrEmpty(zonePairCheck.HmiDisplayText) ? "Bit Paircheck: " + zonePairCheck.Name : "Bit Paircheck: " + zonePairCheck.HmiDisplayText;
                            }
                            else
                            {
                                lampTextContent += "NoText";
                            }

                            break;
                    }
                    lampTextContent += "', ";
                }

                // Drops the trailing ", " written after the last entry; the loop runs at least
                // once whenever numLamps is 0 or more.
                lampTextContent = lampTextContent.Remove(lampTextContent.Length - 2);
                lampTextContent += "]";

                // aHmiTexts uses plain STRING elements, whereas aHmiStepTexts below uses
                // STRING(256).
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInitalValue("aHmiTexts", "STRING", 0, numLamps, lampTextContent));

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstVarListPierVariable);
                }

                // Step texts follow step order, so the first step lands at index 1 of
                // aHmiStepTexts, and HmiDisplayText wins over the step name. The trailing
                // separator is removed only when at least one step was written; with no steps the
                // initializer is just [].
                var stepTextContent = "[";
                if (seq.Steps.Count > 0)
                {
                    for (var i = 0; i < seq.Steps.Count; i++)
                    {
                        stepTextContent += "'";
                        stepTextContent += string.IsNullOrEmpty(seq.Steps[i].HmiDisplayText) ? seq.Steps[i].Name : seq.Steps[i].HmiDisplayText;
                        stepTextContent += "', ";
                    }

                    stepTextContent = stepTextContent.Remove(stepTextContent.Length - 2);
                }

                stepTextContent += "]";
                lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariableWithInitalValue("aHmiStepTexts", "STRING(256)", 1, seq.Steps.Count, stepTextContent));

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstVarListPierVariable);
                }
            }

            // Adds one BOOL per HMI button variable of non-timer zones, using the button text or "
            // no Manual button text" as the comment. Zones that share a button variable produce a
            // single declaration.
            for (var i = 0; i < seq.Zones.Count; i++)
            {
                var zone = seq.Zones[i];

                if (zone.SystemZoneType == BridelorCreatorSystemZoneType.Timer)
                {
                    continue;
                }

                if (zone.HmiButton)
                {
                    var variableDefinitionButton = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(zone.HmiButtonVariable, ItemChoiceType1.BOOL, string.IsNullOrEmpty(zone.HmiButtonText) ? " no Manual button text" : zone.HmiButtonText);
                    var sameExistingNamedVariable = lstVarListPierVariable.SingleOrDefault(d => d.name == variableDefinitionButton.name);
                    if (sameExistingNamedVariable == null)
                    {
                        lstVarListPierVariable.Add(variableDefinitionButton);

                        if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                        {
                            AddAttributeSymbolConfig(lstVarListPierVariable);
                        }
                    }
                }
            }

            // The eight xDisable flags are always appended after the zone buttons, in a fixed
            // order, each with its own OPC UA check.
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableSingleStepOn", ItemChoiceType1.BOOL, "This variable disable the button 'Single Step Mode'"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableStepIncrement", ItemChoiceType1.BOOL, "This variable disable the button 'Step Increment'"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableStepReset", ItemChoiceType1.BOOL, "This variable disable the button 'Step Reset'"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableAutomaticRelease", ItemChoiceType1.BOOL, "This variable disable the button 'Sequence Automatic Release'"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableManualModePanel", ItemChoiceType1.BOOL, "This variable disable the button to open Manual Mode Panel"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableParameterPanel", ItemChoiceType1.BOOL, "This variable disable the button to open Parameter Panel"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableStepTimeMonitoringPanel", ItemChoiceType1.BOOL, "This variable disable the button to open 'Step Time Monitoring' Panel"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xDisableDiagnosePanel", ItemChoiceType1.BOOL, "This variable disable the button to open 'Diagnose' Panel"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstVarListPierVariable);
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // List name GVL_<sequence>_HMI.
            returnedVarList.name = "GVL_" + seq.NamePlcOpenCompliant + "_HMI";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Attaches the read-access symbol attribute block to the list's last variable, creating
        /// the addData array or growing it by one. Every call in this class comes right after an
        /// Add to the same list, which puts the tag on the variable just declared; Last() would
        /// throw on an empty list.
        /// </summary>
        public static void AddAttributeSymbolConfig(List<varListPlainVariable> varListPlainVariables)
        {
            var last = varListPlainVariables.Last();
            if (last != null)
            {
                // First tag for this variable: a one-element array holding the attribute block,
                // then return.
                if (last.addData == null)
                {
                    last.addData = new addDataData[1];
                    last.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
                    last.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
                    last.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
                    last.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArraySymbolAccessRead());
                    return;
                }

                // Arrays cannot grow, so a new array one longer is allocated and the old entries
                // are copied into it. Example: a variable with one block ends with two, and the
                // new attribute block sits at index 1.
                var newLength = last.addData.Length + 1;
                var bufferAddData = last.addData;

                last.addData = new addDataData[newLength];
                for (var i = 0; i < newLength - 1; i++)
                {
                    last.addData[i] = bufferAddData[i];
                }

                last.addData[newLength - 1] = new Bridelor.Core.PlcOpen.addDataData();
                last.addData[newLength - 1].name = "http://www.3s-software.com/plcopenxml/attributes";
                last.addData[newLength - 1].handleUnknown = addDataDataHandleUnknown.implementation;
                last.addData[newLength - 1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArraySymbolAccessRead());
            }
        }

        /// <summary>
        /// Sets a no-access symbol attribute on the last variable. It replaces that variable's
        /// addData outright instead of appending, as AddAttributeSymbolConfig does.
        /// </summary>
        public static void AddAttributeSymbolAccessNone(List<varListPlainVariable> varListPlainVariables)
        {
            varListPlainVariables.Last().addData = new addDataData[1];
            varListPlainVariables.Last().addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            varListPlainVariables.Last().addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            varListPlainVariables.Last().addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            varListPlainVariables.Last().addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArraySymbolAccessNone());
        }

        /// <summary>
        /// Same replace-not-append behaviour, with the structured-type read attribute set; any
        /// addData already on the last variable is lost.
        /// </summary>
        public static void AddAttributeSymbolConfigStructuredType(List<varListPlainVariable> varListPlainVariables)
        {
            varListPlainVariables.Last().addData = new addDataData[1];
            varListPlainVariables.Last().addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            varListPlainVariables.Last().addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            varListPlainVariables.Last().addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            varListPlainVariables.Last().addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArraySymbolAccessReadStructuredType());
        }

        /// <summary>
        /// Generate the sequence global variables.
        /// </summary>
        /// <param name="seq">The Bridelor sequence object.</param>
        /// <returns>The generated <see cref="varList"/>.</returns>
        public static varList GenerateSeqGvl(BridelorCreatorSequence seq, Guid ObjectId)
        {
            // Three groups feed the mixed-attribute layout. The non-persistent group holds the
            // interface and possibly the step monitoring matrix; the persistent group holds the
            // step counters and possibly the matrix; the constant group holds iEndStep.
            // lstCombinedVars concatenates them in that order.
            var lstNotPersistentVars = new List<varListPlainVariable>();
            var lstPersistentVars = new List<varListPlainVariable>();
            var lstPersistentConstVars = new List<varListPlainVariable>();
            var lstCombinedVars = new List<varListPlainVariable>();

            var seqInterface = "(iNumberOfInputs := ";
            // Counts distinct VirtualInput values: anonymous types compare by value, so GroupBy
            // merges equal names. Inputs A, A and B give iNumberOfInputs := 2, and zones sharing
            // the same missing value count once.
            seqInterface += seq.Zones.OfType<IBridelorCreatorZoneIn>().Select(s => new { s.VirtualInput }).GroupBy(s => s).Select(g => g.First()).Count();
            seqInterface += " ,iNumberOfOutputs := ";
            // Same distinct count for VirtualOutput names.
            seqInterface += seq.Zones.OfType<IBridelorCreatorZoneOut>().Select(s => new { s.VirtualOutput }).GroupBy(s => s).Select(g => g.First()).Count();
            seqInterface += " ,diShortId := ";
            // The finished initializer reads, for example, (iNumberOfInputs := 2 ,iNumberOfOutputs
            // := 3 ,diShortId := 17) for a sequence whose ShortID is 17.
            seqInterface += seq.ShortID;
            seqInterface += ")";

            // stSeqIf receives that initializer text as its initial value.
            lstNotPersistentVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stSeqIf", "stSequenceInterface", seqInterface, "Sequence interface"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstNotPersistentVars);
            }

            // Both step counters start at 1, the index of the first step.
            lstPersistentVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("iStepcounter", ItemChoiceType1.INT, 1, "current step"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstPersistentVars);
            }

            lstPersistentVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("iStepcounterLastCycle", ItemChoiceType1.INT, 1, "last cycle step"));

            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
            {
                AddAttributeSymbolConfig(lstPersistentVars);
            }

            // Builds one initializer struct per step, multiplying each timeout by 1000 and
            // rounding with Convert.ToInt32 into an MS literal. StepTimeout 2.5 with
            // StepTimeoutAdditional 0 gives (timStepTimeoutSet := T#2500MS, timStepTimeoutAdd :=
            // T#0MS, xDisableTimeout := FALSE).
            var varContainingStepTimeMonitorSettings = "[" + Environment.NewLine;
            foreach (var step in seq.Steps)
            {
                varContainingStepTimeMonitorSettings += $"(timStepTimeoutSet := T#{Convert.ToInt32(step.StepTimeout * 1000)}MS, ";
                varContainingStepTimeMonitorSettings += $"timStepTimeoutAdd := T#{Convert.ToInt32(step.StepTimeoutAdditional * 1000)}MS, ";
                // bool.ToString yields True or False, which ToUpper turns into the ST literals
                // TRUE and FALSE.
                varContainingStepTimeMonitorSettings += "xDisableTimeout := " + step.StepTimeoutDisable.ToString().ToUpper() + "), ";
            }

            // Strips the separator after the last struct. With no steps nothing ends in ", ", so
            // the text stays a bracket, a newline and the closing bracket.
            if (varContainingStepTimeMonitorSettings.EndsWith(", "))
            {
                var index = varContainingStepTimeMonitorSettings.LastIndexOf(", ");
                varContainingStepTimeMonitorSettings = varContainingStepTimeMonitorSettings.Remove(index);
            }

            varContainingStepTimeMonitorSettings += "]";

            // The array spans 1..Steps.Count, but never less than 1..1, so a sequence without
            // steps still declares one element.
            var stepTimeMonitorInitVar = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("aStepMonitoringMatrix", "stStepMonitoringMatrix", 1, seq.Steps.Count > 0 ? seq.Steps.Count : 1);
            var stepTimeMonitorInitValue = new valueSimpleValue();
            stepTimeMonitorInitValue.value = varContainingStepTimeMonitorSettings;
            value initialValueStepTimeMonitor = new value();
            initialValueStepTimeMonitor.Item = stepTimeMonitorInitValue;
            stepTimeMonitorInitVar.initialValue = initialValueStepTimeMonitor;

            // StepTimeMonitoringPersistent decides which group the matrix joins, and so whether it
            // lands in the persistent or non-persistent part of the layout; it is tagged in
            // whichever list it joins.
            if (seq.StepTimeMonitoringPersistent)
            {
                lstPersistentVars.Add(stepTimeMonitorInitVar);

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstPersistentVars);
                }
            }
            else
            {
                lstNotPersistentVars.Add(stepTimeMonitorInitVar);

                if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                {
                    AddAttributeSymbolConfig(lstNotPersistentVars);
                }
            }

            // iEndStep equals the step count, i.e. the number of the last step. It goes into the
            // constant group and gets no OPC UA tag.
            lstPersistentConstVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("iEndStep", ItemChoiceType1.INT, seq.Steps.Count, "last step"));

            // The combined order is non-persistent, persistent, constant, matching the GlobalVars
            // order in combinedVars below.
            foreach (var item in lstNotPersistentVars)
            {
                lstCombinedVars.Add(item);
            }

            foreach (var item in lstPersistentVars)
            {
                lstCombinedVars.Add(item);
            }

            foreach (var item in lstPersistentConstVars)
            {
                lstCombinedVars.Add(item);
            }

            varList returnedVarList;
            returnedVarList = new varList();
            returnedVarList.variable = lstCombinedVars.ToArray();
            returnedVarList.persistent = true;
            returnedVarList.retain = false;
            returnedVarList.name = "GVL_" + seq.NamePlcOpenCompliant;

            // The persistent group uses the qualified-only attribute set, without the symbol
            // variant used for the non-persistent group.
            globalVars persistentGlobalVars;
            persistentGlobalVars = new globalVars();
            persistentGlobalVars.variable = lstPersistentVars.ToArray();
            persistentGlobalVars.persistent = true;
            persistentGlobalVars.name = "GVL_" + seq.NamePlcOpenCompliant;
            persistentGlobalVars.addData = new addDataData[1];
            persistentGlobalVars.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            persistentGlobalVars.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            persistentGlobalVars.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            persistentGlobalVars.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnly());

            globalVars persistentConstGlobalVars;
            persistentConstGlobalVars = new globalVars();
            persistentConstGlobalVars.variable = lstPersistentConstVars.ToArray();
            // This group is marked constant instead of persistent.
            persistentConstGlobalVars.constant = true;
            persistentConstGlobalVars.name = "GVL_" + seq.NamePlcOpenCompliant;
            persistentConstGlobalVars.addData = new addDataData[1];
            persistentConstGlobalVars.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            persistentConstGlobalVars.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            persistentConstGlobalVars.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            persistentConstGlobalVars.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnly());

            // Only the non-persistent group gets the symbol attribute set and a version header.
            globalVars notPersistentGlobalVars;
            notPersistentGlobalVars = new globalVars();
            notPersistentGlobalVars.variable = lstNotPersistentVars.ToArray();
            notPersistentGlobalVars.name = "GVL_" + seq.NamePlcOpenCompliant;
            notPersistentGlobalVars.addData = new addDataData[1];
            notPersistentGlobalVars.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            notPersistentGlobalVars.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            notPersistentGlobalVars.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            notPersistentGlobalVars.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());

            GetVersionHeaderElement(notPersistentGlobalVars);

            // Group order here must match the order in which their variables were concatenated
            // into lstCombinedVars above.
            var combinedVars = new MixedAttrsVarList
            {
                GlobalVars = new[] { notPersistentGlobalVars, persistentGlobalVars, persistentConstGlobalVars }
            };

            returnedVarList.addData = new addDataData[3];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());

            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            returnedVarList.addData[2] = new addDataData();
            returnedVarList.addData[2].name = "http://www.3s-software.com/plcopenxml/mixedattrsvarlist";
            returnedVarList.addData[2].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[2].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(combinedVars);

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generate the sequence driver global variables.
        /// </summary>
        /// <param name="seq">The Bridelor sequence object.</param>
        /// <returns>The generated <see cref="varList"/>.</returns>
        public static varList GenerateSeqDriversGvl(BridelorCreatorGenerationSettings settings, BridelorCreatorSequence seq, Guid ObjectId)
        {
            // Declares every typed in/out variable of every driver in the sequence under
            // GVL_<sequence>_Drivers, split by the persistent attribute into a persistent group
            // and a second group.
            var lstPersistentVars = new List<varListPlainVariable>();
            var lstRetainVars = new List<varListPlainVariable>();
            var lstCombinedVars = new List<varListPlainVariable>();

            // Null or empty Drivers returns null, meaning there is no driver list.
            if (seq.Drivers == null || seq.Drivers.Count == 0)
            {
                return null;
            }

            foreach (var driver in seq.Drivers)
            {
                foreach (var driverInOut in driver.InOuts)
                {
                    // In/outs without a type are skipped entirely.
                    if (driverInOut.Variable.type == null)
                    {
                        continue;
                    }

                    varListPlainVariable varInOut;
                    // A derived type declares the variable with the type's name and no prefix, and
                    // an array passes the whole dataTypeArray. Anything else gets a name prefix
                    // from BridelorDriverHelper.GetDeclarationPrefix for its element kind.
                    if (driverInOut.Variable.type.Item is dataTypeDerived)
                    {
                        var dt = driverInOut.Variable.type.Item as dataTypeDerived;
                        varInOut = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(BridelorPlcCodeGeneratorHelper.GetDriverInOutVariableName(driver, driverInOut), dt.name);
                    }
                    else if (driverInOut.Variable.type.Item is dataTypeArray)
                    {
                        var dt = driverInOut.Variable.type.Item as dataTypeArray;
                        varInOut = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(BridelorPlcCodeGeneratorHelper.GetDriverInOutVariableName(driver, driverInOut), dt);
                    }
                    else
                    {
                        if (driverInOut.Variable.type.ItemElementName == ItemChoiceType1.derived)
                        {
                            // A derived type loaded from JSON may arrive as a Newtonsoft JObject
                            // rather than a dataTypeDerived; its type name is then read from the
                            // "name" property.
                            if (driverInOut.Variable.type.Item is Newtonsoft.Json.Linq.JObject)
                            {
                                var obj = driverInOut.Variable.type.Item as Newtonsoft.Json.Linq.JObject;
                                // A missing or non-string name stops generation with an
                                // InvalidOperationException naming the driver and the in/out.
                                if (!obj.TryGetValue("name", out var value) || value.Type != Newtonsoft.Json.Linq.JTokenType.String)
                                {
                                    throw new InvalidOperationException($"Invalid type configuration found, driver name '{driver.Name}', in-out variable '{driverInOut.Variable.name}'.");
                                }

                                var name = value.ToString();
                                varInOut = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(BridelorDriverHelper.GetDeclarationPrefix(driverInOut.Variable.type.ItemElementName) + BridelorPlcCodeGeneratorHelper.GetDriverInOutVariableName(driver, driverInOut), name);
                            }
                            else
                            {
                                // For a derived element kind whose Item is not a JObject, the
                                // variable is declared from ItemElementName alone.
                                varInOut = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(BridelorDriverHelper.GetDeclarationPrefix(driverInOut.Variable.type.ItemElementName) + BridelorPlcCodeGeneratorHelper.GetDriverInOutVariableName(driver, driverInOut), driverInOut.Variable.type.ItemElementName);
                            }
                        }
                        else
                        {
                            varInOut = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(BridelorDriverHelper.GetDeclarationPrefix(driverInOut.Variable.type.ItemElementName) + BridelorPlcCodeGeneratorHelper.GetDriverInOutVariableName(driver, driverInOut), driverInOut.Variable.type.ItemElementName);
                        }
                    }

                    // isreference "true" prefixes a derived type name with REFERENCE TO, e.g.
                    // FB_Axis becomes REFERENCE TO FB_Axis; other type kinds are left unchanged.
                    if (driverInOut.Attributes.ContainsKey("isreference") && driverInOut.Attributes["isreference"] == "true" && varInOut.type != null && varInOut.type.Item != null)
                    {
                        if (varInOut.type.Item is dataTypeDerived)
                        {
                            if (varInOut.type.Item is dataTypeDerived dtd)
                            {
                                dtd.name = "REFERENCE TO " + dtd.name;
                            }
                        }
                    }

                    // hardware "in" adds %I* and "out" adds %Q*, unless address declarations are
                    // being removed; any other value leaves no address.
                    if (driverInOut.Attributes.ContainsKey("hardware") && driverInOut.Attributes["hardware"] == "in" && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varInOut.address = "%I*";
                    }
                    else if (driverInOut.Attributes.ContainsKey("hardware") && driverInOut.Attributes["hardware"] == "out" && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varInOut.address = "%Q*";
                    }

                    // A non-empty description attribute becomes the declaration comment through
                    // the helper.
                    if (driverInOut.Attributes.ContainsKey("description") && !string.IsNullOrEmpty(driverInOut.Attributes["description"]))
                    {
                        BridelorPlcCodeGeneratorHelper.GetCommentElement(driverInOut.Attributes["description"], varInOut);
                    }

                    // Names already declared in either group are skipped, so the first in/out with
                    // a given name, across all drivers, decides its type and group.
                    if (!lstRetainVars.Any(v => v.name == varInOut.name) && !lstPersistentVars.Any(v => v.name == varInOut.name))
                    {
                        // Only persistent "true" selects the persistent group; a missing or
                        // different value puts the variable in the second group.
                        if (driverInOut.Attributes.ContainsKey("persistent") && driverInOut.Attributes["persistent"] == "true")
                        {
                            lstPersistentVars.Add(varInOut);

                            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                            {
                                AddAttributeSymbolConfig(lstPersistentVars);
                            }
                        }
                        else
                        {
                            lstRetainVars.Add(varInOut);

                            if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                            {
                                AddAttributeSymbolConfig(lstRetainVars);
                            }
                        }
                    }
                }
            }

            // Persistent variables come first, then the second group, matching the GlobalVars
            // order in combinedVars.
            foreach (var item in lstPersistentVars)
            {
                lstCombinedVars.Add(item);
            }

            foreach (var item in lstRetainVars)
            {
                lstCombinedVars.Add(item);
            }

            // The placeholder is added only when the second group would otherwise be empty; when
            // driver variables are already there, it is left out.
            if (lstRetainVars.Count == 0)
            {
                lstCombinedVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));
                lstRetainVars.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("_placeholder", ItemChoiceType1.BOOL, " Empty VAR_GLOBAL | Workaround for PersistentVars limitations"));
            }

            if (lstCombinedVars.Count == 0)
            {
                return null;
            }

            // The outer list and both groups share the name GVL_<sequence>_Drivers.
            var returnedVarList = new varList { variable = lstCombinedVars.ToArray(), persistent = true, retain = false, name = "GVL_" + seq.NamePlcOpenCompliant + "_Drivers" };

            var persistentGlobalVars = new globalVars
            {
                variable = lstPersistentVars.ToArray(),
                persistent = true,
                retain = false,
                name = "GVL_" + seq.NamePlcOpenCompliant + "_Drivers"
            };
            // Driver lists use the QualifiedOnlyAndSymbolRead attribute set, where the other
            // persistent lists use QualifiedOnlyAndSymbol.
            persistentGlobalVars.addData = new[]
                                            {
                                                new addDataData
                                                {
                                                    name = "http://www.3s-software.com/plcopenxml/attributes",
                                                    handleUnknown = addDataDataHandleUnknown.implementation,
                                                    Any =
                                                        BridelorPlcCodeGeneratorHelper
                                                        .SerializeToXmlElement(
                                                            BridelorPlcCodeGeneratorHelper
                                                                .GetAttributesArrayQualifiedOnlyAndSymbolRead())
                                                }
                                            };

            // The header goes on the persistent group before the group is serialized into the
            // mixed-attribute block below.
            GetVersionHeaderElement(persistentGlobalVars);

            // The second group has neither attributes nor header.
            var retainGlobalVars = new globalVars
            {
                variable = lstRetainVars.ToArray(),
                persistent = false,
                retain = false,
                name = "GVL_" + seq.NamePlcOpenCompliant + "_Drivers"
            };
            var combinedVars = new MixedAttrsVarList
            {
                GlobalVars = new[]
                {
                    persistentGlobalVars,
                    retainGlobalVars
                }
            };

            returnedVarList.addData = new[]
                                       {
                                           new addDataData
                                           {
                                               name =
                                                   "http://www.3s-software.com/plcopenxml/attributes",
                                               handleUnknown =
                                                   addDataDataHandleUnknown.implementation,
                                               Any =
                                                   BridelorPlcCodeGeneratorHelper
                                                   .SerializeToXmlElement(
                                                       BridelorPlcCodeGeneratorHelper
                                                           .GetAttributesArrayQualifiedOnlyAndSymbolRead())
                                           },
                                           new addDataData
                                           {
                                               name =
                                                   "http://www.3s-software.com/plcopenxml/objectid",
                                               handleUnknown =
                                                   addDataDataHandleUnknown.discard,
                                               Any =
                                                   BridelorPlcCodeGeneratorHelper
                                                   .SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() })
                                           },
                                           new addDataData
                                           {
                                               name =
                                                   "http://www.3s-software.com/plcopenxml/mixedattrsvarlist",
                                               handleUnknown =
                                                   addDataDataHandleUnknown.implementation,
                                               Any =
                                                   BridelorPlcCodeGeneratorHelper
                                                   .SerializeToXmlElement(combinedVars)
                                           }
                                       };

            GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Returns the ST boolean expression for a zone's feedback input, chosen by input mode. For
        /// ParameterList zones it returns only the temp variable that
        /// GetFeedbackAnalogInputPlcCode's IF block assigns, so both pieces of code are needed
        /// together.
        /// </summary>
        public static string GetFeedbackInputPlcCode(IBridelorCreatorZoneIn zoneIn)
        {
            switch (zoneIn.InputMode)
            {
                case BridelorCreatorZoneSignalModeIn.Digital:
                    {
                        // BridelorCreatorZoneIn and BridelorCreatorZoneInOut are checked
                        // separately because they give special handling to different system zone
                        // types.
                        if (zoneIn is BridelorCreatorZoneIn zoneBase)
                        {
                            // XOR decision: true when exactly one of the two path inputs is set,
                            // giving "<path1> XOR <path2>". The path names are used without
                            // compliance conversion.
                            if (zoneBase.SystemZoneType == BridelorCreatorSystemZoneType.DecisionXOR)
                            {
                                return zoneBase.VirtualInputDecisionPath1 + " XOR " + zoneBase.VirtualInputDecisionPath2;
                            }

                            // A cross-sequence slave getter reads the master setter's variable in
                            // GVL_Global, named the same way GenerateGlobalGvl names its
                            // cross-sequence BOOLs. Without a linked master setter it falls back
                            // to the raw VirtualInput.
                            if (zoneBase.SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveGetter)
                            {
                                var master = zoneBase.StepCrossSequenceSlave;
                                if (master != null && master.MasterSetter is BridelorCreatorStepCrossSequenceMasterSetter masterSetter)
                                {
                                    return "GVL_Global." + masterSetter.CrossSequenceVariable.ToPlcOpenCompliantString();
                                }
                                else
                                {
                                    return zoneIn.VirtualInput;
                                }
                            }

                            // A plain digital input reads its fully qualified virtual input; with
                            // no virtual input, the zone's HMI button variable is used instead.
                            if (!string.IsNullOrEmpty(zoneIn.VirtualInput))
                            {
                                return zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString();
                            }

                            return zoneBase.HmiButtonVariableFullyQualified.ToPlcOpenCompliantString();
                        }

                        // In/out zones differ from input zones here: the XOR decision returns just
                        // the VirtualInput, and the slave setter, not the getter, resolves to the
                        // master's global variable.
                        if (zoneIn is BridelorCreatorZoneInOut zoneInOut)
                        {
                            if (zoneInOut.SystemZoneType == BridelorCreatorSystemZoneType.DecisionXOR)
                            {
                                return zoneIn.VirtualInput;
                            }

                            if (zoneInOut.SystemZoneType == BridelorCreatorSystemZoneType.CrossSequenceSlaveSetter)
                            {
                                var master = zoneInOut.StepCrossSequenceSlave;
                                if (master != null && master.MasterSetter is BridelorCreatorStepCrossSequenceMasterSetter masterSetter)
                                {
                                    return "GVL_Global." + masterSetter.CrossSequenceVariable.ToPlcOpenCompliantString();
                                }
                                else
                                {
                                    return zoneIn.VirtualInput;
                                }
                            }

                            if (!string.IsNullOrEmpty(zoneIn.VirtualInput))
                            {
                                return zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString();
                            }

                            return zoneInOut.HmiButtonVariableFullyQualified.ToPlcOpenCompliantString();
                        }

                        // Any other zone type uses its virtual input, or an empty string if it has
                        // none.
                        if (!string.IsNullOrEmpty(zoneIn.VirtualInput))
                        {
                            return zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString();
                        }

                        return string.Empty;
                    }

                case BridelorCreatorZoneSignalModeIn.AnalogValue:
                    {
                        // Window test: true when the value lies strictly between setpoint minus
                        // the negative window and setpoint plus the positive window. Example with
                        // setpoint 20.5 and window parameters N and P: (<input> > (20.5 - N) AND
                        // <input> < (20.5 + P)). InvariantCulture keeps the decimal point whatever
                        // the machine locale.
                        if (zoneIn.InputAnalogFunction == BridelorCreatorZoneAnalogFunction.Window)
                        {
                            // ((a > (b - x)) AND (a < (b + x)))
                            return $"({zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString()} > ({zoneIn.InputAnalogSetpoint.ToString(CultureInfo.InvariantCulture)} - {GetParameterWindowNegativeVariableName(zoneIn)}) AND {zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString()} < ({zoneIn.InputAnalogSetpoint.ToString(CultureInfo.InvariantCulture)} + {GetParameterWindowPositiveVariableName(zoneIn)}))";
                        }
                        else
                        {
                            // (a [=,<,>,<=,=>] b)
                            return $"({zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString()} {GetFunctionOperator(zoneIn.InputAnalogFunction)} {zoneIn.InputAnalogSetpoint.ToString(CultureInfo.InvariantCulture)})";
                        }
                    }

                case BridelorCreatorZoneSignalModeIn.ParameterInput:
                    {
                        // ParameterInput compares a parameter variable against a setpoint
                        // parameter, instead of a virtual input against a constant. A missing
                        // parameter is reported, and an ST comment takes its place in the
                        // expression.
                        if (zoneIn.InputAnalogFunction == BridelorCreatorZoneAnalogFunction.Window)
                        {
                            // ((a > (b - x)) AND (a < (b + x)))
                            return $"({GetInputParameterVariableName(zoneIn)} > ({GetInputAnalogSetpointParameterVariableName(zoneIn)} - {GetParameterWindowNegativeVariableName(zoneIn)}) AND {GetInputParameterVariableName(zoneIn)} < ({GetInputAnalogSetpointParameterVariableName(zoneIn)} + {GetParameterWindowPositiveVariableName(zoneIn)}))";
                        }
                        else
                        {
                            // (a [=,<,>,<=,=>] b)
                            return $"({GetInputParameterVariableName(zoneIn)} {GetFunctionOperator(zoneIn.InputAnalogFunction)} {GetInputAnalogSetpointParameterVariableName(zoneIn)})";
                        }
                    }

                // AnalogParameter compares the virtual input with the setpoint parameter, e.g.
                // GreaterThan gives (<input> > <setpoint parameter>).
                case BridelorCreatorZoneSignalModeIn.AnalogParameter:
                    {
                        if (zoneIn.InputAnalogFunction == BridelorCreatorZoneAnalogFunction.Window)
                        {
                            // ((a > (b - x)) AND (a < (b + x)))
                            return $"({zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString()} > ({GetInputAnalogSetpointParameterVariableName(zoneIn)} - {GetParameterWindowNegativeVariableName(zoneIn)}) AND {zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString()} < ({GetInputAnalogSetpointParameterVariableName(zoneIn)} + {GetParameterWindowPositiveVariableName(zoneIn)}))";
                        }
                        else
                        {
                            // (a [=,<,>,<=,=>] b)
                            return $"({zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString()} {GetFunctionOperator(zoneIn.InputAnalogFunction)} {GetInputAnalogSetpointParameterVariableName(zoneIn)})";
                        }
                    }

                // Returns the zone's BOOL temp variable, which the IF chain from
                // GetFeedbackAnalogInputPlcCode assigns.
                case BridelorCreatorZoneSignalModeIn.ParameterList:
                    {
                        return ((BridelorCreatorZoneBase)zoneIn).TempInputVariable;
                    }

                default:
                    break;
            }

            // Modes not handled above yield a marker string instead of a valid expression.
            return "InvalidZoneInInputMode";
        }

        /// <summary>
        /// Returns the fully qualified setpoint parameter name. When it is missing, an error is
        /// reported with the path hardware zone\sequence\zone and an ST comment is returned, so the
        /// surrounding text still assembles. The cast requires a BridelorCreatorZoneBase with a
        /// parent sequence and hardware zone.
        /// </summary>
        public static string GetInputAnalogSetpointParameterVariableName(IBridelorCreatorZoneIn zoneIn)
        {
            if (zoneIn.InputAnalogSetpointParameter == null)
            {
                var _zone = zoneIn as BridelorCreatorZoneBase;
                BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {"InputAnalogSetpointParameter"} at zone {_zone.ParentSequence.ParentHwZone.Name}\\{_zone.ParentSequence.Name}\\{_zone.Name} cannot be null", null);
            }

            if (zoneIn.InputAnalogSetpointParameter != null)
            {
                return zoneIn.InputAnalogSetpointParameter.VariableNameFullyQualified;
            }
            else
            {
                return "(* no parameter defined *)";
            }
        }

        /// <summary>
        /// Same report-then-placeholder pattern, for the zone's input parameter.
        /// </summary>
        public static string GetInputParameterVariableName(IBridelorCreatorZoneIn zoneIn)
        {
            if (zoneIn.InputParameter == null)
            {
                var _zone = zoneIn as BridelorCreatorZoneBase;
                BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {"InputParameter"} at zone {_zone.ParentSequence.ParentHwZone.Name}\\{_zone.ParentSequence.Name}\\{_zone.Name} cannot be null", null);
            }

            if (zoneIn.InputParameter != null)
            {
                return zoneIn.InputParameter.VariableNameFullyQualified;
            }
            else
            {
                return "(* no input parameter defined *)";
            }
        }

        /// <summary>
        /// Same pattern for the positive window parameter, added to the setpoint to form the upper
        /// bound of window tests.
        /// </summary>
        public static string GetParameterWindowPositiveVariableName(IBridelorCreatorZoneIn zoneIn)
        {
            if (zoneIn.WindowPositiveParameter == null)
            {
                var _zone = zoneIn as BridelorCreatorZoneBase;
                BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {"WindowPositiveParameter"} at zone {_zone.ParentSequence.ParentHwZone.Name}\\{_zone.ParentSequence.Name}\\{_zone.Name} cannot be null", null);
            }

            if (zoneIn.WindowPositiveParameter != null)
            {
                return zoneIn.WindowPositiveParameter.VariableNameFullyQualified;
            }
            else
            {
                return "(* no input parameter defined *)";
            }
        }

        /// <summary>
        /// Same pattern for the negative window parameter, subtracted from the setpoint to form the
        /// lower bound.
        /// </summary>
        public static string GetParameterWindowNegativeVariableName(IBridelorCreatorZoneIn zoneIn)
        {
            if (zoneIn.WindowNegativeParameter == null)
            {
                var _zone = zoneIn as BridelorCreatorZoneBase;
                BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {"WindowNegativeParameter"} at zone {_zone.ParentSequence.ParentHwZone.Name}\\{_zone.ParentSequence.Name}\\{_zone.Name} cannot be null", null);
            }

            if (zoneIn.WindowNegativeParameter != null)
            {
                return zoneIn.WindowNegativeParameter.VariableNameFullyQualified;
            }
            else
            {
                return "(* no input parameter defined *)";
            }
        }

        /// <summary>
        /// Generates the PLC code for an analog feedback input.
        /// </summary>
        /// <param name="zoneIn">The Bridelor input zone.</param>
        /// <returns>A PLC code as <see cref="string"/></returns>
        public static string GetFeedbackAnalogInputPlcCode(IBridelorCreatorZoneIn zoneIn)
        {
            // Produces the supporting IF block for ParameterList inputs; the other handled modes
            // need none and return an empty string.
            switch (zoneIn.InputMode)
            {
                case BridelorCreatorZoneSignalModeIn.Digital:
                case BridelorCreatorZoneSignalModeIn.AnalogValue:
                case BridelorCreatorZoneSignalModeIn.AnalogParameter:
                    {
                        return string.Empty;
                    }

                case BridelorCreatorZoneSignalModeIn.ParameterList:
                    {
                        var varTemp = ((BridelorCreatorZoneBase)zoneIn).TempInputVariable;
                        var seq = ((BridelorCreatorZoneBase)zoneIn).ParentSequence;
                        // Declares the temp BOOL in the sequence's definitions once; later calls
                        // for the same zone find it by name and add nothing.
                        if (!seq.PlcCode.Definitions.Any(d => d.VariableName == varTemp))
                        {
                            seq.PlcCode.Definitions.Add(new BridelorPlcCodeVariableDefinition { VariableName = varTemp, Datatype = "BOOL" });
                        }

                        var varPlcCode = string.Empty;
                        if (zoneIn.InputParameterList == null)
                        {
                            varPlcCode = "(* no parameter list selected *)";
                        }
                        else
                        {
                            // first is false until the opening IF is written; after that, every
                            // list value becomes an ELSIF. Example for step IDs 3 and 5: a comment
                            // naming the list, IF GVL_S.iStepCounter = 3 AND <test> THEN tmp :=
                            // TRUE; ELSIF GVL_S.iStepCounter = 5 AND <test> THEN tmp := TRUE; ELSE
                            // tmp := FALSE; END_IF.
                            var first = false;
                            foreach (var forListValue in zoneIn.InputParameterList.Values)
                            {
                                // Values flagged IgnoreInPlcCodeGeneration produce no branch and
                                // do not use up the opening IF.
                                if (forListValue.IgnoreInPlcCodeGeneration)
                                {
                                    // skip generation
                                    continue;
                                }

                                if (first)
                                {
                                    varPlcCode += $"\t\tELSIF GVL_{seq.NamePlcOpenCompliant}.iStepCounter = {forListValue.Step.ID} AND ";
                                    varPlcCode += GetParameterListAnalogFunctionPlcCode(zoneIn, seq, forListValue);
                                    varPlcCode += " THEN";
                                    varPlcCode += Environment.NewLine;
                                }
                                else
                                {
                                    varPlcCode += Environment.NewLine;
                                    varPlcCode += "\t\t// Input Parameter List Name: " + zoneIn.InputParameterList.Name + Environment.NewLine;
                                    varPlcCode += $"\t\tIF GVL_{seq.NamePlcOpenCompliant}.iStepCounter = {forListValue.Step.ID} AND ";
                                    varPlcCode += GetParameterListAnalogFunctionPlcCode(zoneIn, seq, forListValue);
                                    varPlcCode += " THEN";
                                    varPlcCode += Environment.NewLine;
                                    first = true;
                                }

                                varPlcCode += "\t\t\t" + varTemp + " := TRUE;";
                                varPlcCode += Environment.NewLine;
                            }

                            // The ELSE resets the temp to FALSE, so the input reads true only in a
                            // listed step whose test passes.
                            varPlcCode += "\t\tELSE" + Environment.NewLine;
                            varPlcCode += "\t\t\t" + varTemp + " := FALSE;" + Environment.NewLine;
                            varPlcCode += "\t\tEND_IF" + Environment.NewLine;
                        }

                        return varPlcCode;
                    }

                default:
                    break;
            }

            return "InvalidZoneInInputMode";
        }

        /// <summary>
        /// Gets the parameterList analog function as PLC code.
        /// </summary>
        /// <param name="zoneIn">The input zone.</param>
        /// <param name="seq">The sequence of the zone.</param>
        /// <param name="paraListValue">The parameter list value.</param>
        /// <returns>as <see cref="string"/></returns>
        public static string GetParameterListAnalogFunctionPlcCode(IBridelorCreatorZoneIn zoneIn, BridelorCreatorSequence seq, BridelorParameterListValue paraListValue)
        {
            // Builds the test for one parameter list value. The setpoint is the value's parameter
            // when one is set, otherwise its constant Value written in invariant culture.
            if (paraListValue.Function == BridelorCreatorZoneAnalogFunction.Window)
            {
                var varFeedback = zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString();
                var varSetpoint = string.Empty;
                if (paraListValue.Parameter == null)
                {
                    varSetpoint = paraListValue.Value.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    varSetpoint = paraListValue.Parameter.VariableNameFullyQualified;
                }

                // A window test needs both window parameters; if either is missing, an error is
                // reported and empty text is returned.
                if (paraListValue.WindowNegativeParameter == null)
                {
                    BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property cannot be null " +
                        $"'{"WindowNegativeParameter"}' at parameter list '{paraListValue.Parent.Name}' and step '{paraListValue.StepName}' in sequence '{seq.ParentHwZone.Name}\\{seq.Name}'", null);
                    return string.Empty;
                }
                if (paraListValue.WindowPositiveParameter == null)
                {
                    BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property cannot be null " +
                        $"'{"WindowPositiveParameter"}' at parameter list '{paraListValue.Parent.Name}' and step '{paraListValue.StepName}' in sequence '{seq.ParentHwZone.Name}\\{seq.Name}'", null);
                    return string.Empty;
                }
                return $"({varFeedback} > ({varSetpoint} - {paraListValue.WindowNegativeParameter.VariableNameFullyQualified}) AND {varFeedback} < ({varSetpoint} + {paraListValue.WindowPositiveParameter.VariableNameFullyQualified}))";
            }
            else
            {
                // Non-window tests start with a space, e.g. " <input> >= 4.5", which follows the
                // caller's AND.
                return $" {zoneIn.VirtualInputFullyQualified.ToPlcOpenCompliantString()} {GetFunctionOperator(paraListValue.Function)} {(paraListValue.Parameter == null ? paraListValue.Value.ToString(CultureInfo.InvariantCulture) : paraListValue.Parameter.VariableNameFullyQualified)}";
            }
        }

        /// <summary>
        /// Gets the analog function operator as <see cref="string"/> from the Bridelor enum.
        /// </summary>
        public static string GetFunctionOperator(BridelorCreatorZoneAnalogFunction function)
        {
            // Maps the five comparison functions to ST operators.
            switch (function)
            {
                case BridelorCreatorZoneAnalogFunction.Equals:
                    {
                        return "=";
                    }

                case BridelorCreatorZoneAnalogFunction.GreaterThan:
                    {
                        return ">";
                    }

                case BridelorCreatorZoneAnalogFunction.LessThan:
                    {
                        return "<";
                    }

                case BridelorCreatorZoneAnalogFunction.GreaterEquals:
                    {
                        return ">=";
                    }

                case BridelorCreatorZoneAnalogFunction.LessEquals:
                    {
                        return "<=";
                    }
            }

            // Any other function falls back to "="; window tests are built by their own branches
            // and never call this.
            return "=";
        }

        /// <summary>
        /// Returns the BOOL name that stands for a zone output. Plain digital zones use the fully
        /// qualified virtual output; all other zones use a temp variable declared once in
        /// seq.PlcCode.Definitions.
        /// </summary>
        public static string GetOutputPlcCode(BridelorCreatorSequence seq, IBridelorCreatorZoneOut zoneOut)
        {
            // if output is in output group, generate the same temp variable
            if (!string.IsNullOrEmpty(zoneOut.OutputGroup))
            {
                // Grouped outputs use the zone's temp variable whatever their mode, declaring it
                // the first time it is seen.
                if (!seq.PlcCode.Definitions.Any(d => d.VariableName == ((BridelorCreatorZoneBase)zoneOut).TempOutputVariable))
                {
                    seq.PlcCode.Definitions.Add(new BridelorPlcCodeVariableDefinition { VariableName = ((BridelorCreatorZoneBase)zoneOut).TempOutputVariable, Datatype = "BOOL" });
                }

                return ((BridelorCreatorZoneBase)zoneOut).TempOutputVariable;
            }

            switch (zoneOut.OutputMode)
            {
                case BridelorCreatorZoneSignalMode.Digital:
                    {
                        return zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString();
                    }

                // Analog and parameter-list outputs use the temp BOOL as their switch;
                // GetOutputAnalogPlcCode turns it into the actual value assignment.
                case BridelorCreatorZoneSignalMode.AnalogValue:
                case BridelorCreatorZoneSignalMode.AnalogParameter:
                case BridelorCreatorZoneSignalMode.ParameterList:
                    {
                        if (!seq.PlcCode.Definitions.Any(d => d.VariableName == ((BridelorCreatorZoneBase)zoneOut).TempOutputVariable))
                        {
                            seq.PlcCode.Definitions.Add(new BridelorPlcCodeVariableDefinition { VariableName = ((BridelorCreatorZoneBase)zoneOut).TempOutputVariable, Datatype = "BOOL" });
                        }

                        return ((BridelorCreatorZoneBase)zoneOut).TempOutputVariable;
                    }

                default:
                    break;
            }

            return "InvalidZoneOutputMode";
        }

        /// <summary>
        /// Gets the PLC code for interim variable of an analog zone output.
        /// </summary>
        /// <returns>The PLC code as <see cref="string"/>.</returns>
        public static string GetOutputAnalogPlcCode(BridelorCreatorSequence seq, IBridelorCreatorZoneOut zoneOut, string varOutput)
        {
            // varOutput is the ST condition that enables the assignment. The temp variable is also
            // declared here when missing, so neither method depends on the other running first.
            var varTemp = ((BridelorCreatorZoneBase)zoneOut).TempOutputVariable;

            switch (zoneOut.OutputMode)
            {
                case BridelorCreatorZoneSignalMode.ParameterList:
                    {
                        if (!seq.PlcCode.Definitions.Any(d => d.VariableName == varTemp))
                        {
                            seq.PlcCode.Definitions.Add(new BridelorPlcCodeVariableDefinition { VariableName = varTemp, Datatype = "BOOL" });
                        }

                        var varPlcCode = string.Empty;
                        if (zoneOut.OutputParameterList == null)
                        {
                            varPlcCode = "(* no parameter list selected *)";
                        }
                        else
                        {
                            // Same first-IF-then-ELSIF pattern as the input version, but with no
                            // ELSE: outside the listed steps this block assigns nothing.
                            var first = false;
                            foreach (var forListValue in zoneOut.OutputParameterList.Values)
                            {
                                if (forListValue.IgnoreInPlcCodeGeneration)
                                {
                                    // skip generation
                                    continue;
                                }

                                if (first)
                                {
                                    varPlcCode += $"          ELSIF GVL_{seq.NamePlcOpenCompliant}.iStepCounter = {forListValue.Step.ID} THEN";
                                    varPlcCode += Environment.NewLine;
                                }
                                else
                                {
                                    varPlcCode += "          // Output Parameter List Name: " + zoneOut.OutputParameterList.Name + Environment.NewLine;
                                    varPlcCode += $"          IF GVL_{seq.NamePlcOpenCompliant}.iStepCounter = {forListValue.Step.ID} THEN";
                                    varPlcCode += Environment.NewLine;
                                    first = true;
                                }

                                if (forListValue.Parameter == null)
                                {
                                    varPlcCode += $"              {zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString()} := {forListValue.Value.ToString(CultureInfo.InvariantCulture)};";
                                    varPlcCode += Environment.NewLine;
                                }
                                else
                                {
                                    varPlcCode += $"              {zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString()} := {GetVariableNameFullyQualifiedWithDataTypeConvert(forListValue.Parameter, forListValue.Parameter.TwinCatDataType, ParameterTwinCatType.REAL)};";
                                    varPlcCode += Environment.NewLine;
                                }
                            }

                            varPlcCode += "          END_IF";
                        }

                        // Wraps the step chain in IF varOutput THEN ... END_IF; the verbatim
                        // string keeps its tabs and line breaks in the generated code.
                        var varOut = $@"

		IF {varOutput} THEN
{varPlcCode}
		END_IF
	";
                        return varOut;
                    }

                // AnalogValue writes the fixed OutputAnalogValue while the condition holds and 0
                // otherwise, e.g. 12.5 or 0.
                case BridelorCreatorZoneSignalMode.AnalogValue:
                    {
                        if (!seq.PlcCode.Definitions.Any(d => d.VariableName == varTemp))
                        {
                            seq.PlcCode.Definitions.Add(new BridelorPlcCodeVariableDefinition { VariableName = varTemp, Datatype = "BOOL" });
                        }

                        var varOut = $@"

		IF {varOutput} THEN
			{zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString()} := {zoneOut.OutputAnalogValue.ToString(CultureInfo.InvariantCulture)};
		ELSE
			{zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString()} := 0;
		END_IF
	";
                        return varOut;
                    }

                // AnalogParameter writes the setpoint parameter while the condition holds. The
                // fallback is '' for STRING parameters and 0 otherwise, including when no
                // parameter is set.
                case BridelorCreatorZoneSignalMode.AnalogParameter:
                    {
                        if (!seq.PlcCode.Definitions.Any(d => d.VariableName == varTemp))
                        {
                            seq.PlcCode.Definitions.Add(new BridelorPlcCodeVariableDefinition { VariableName = varTemp, Datatype = "BOOL" });
                        }

                        var varOut = $@"

		IF {varOutput} THEN
			{zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString()} := {(zoneOut.OutputAnalogSetpointParameter == null ? "(* no parameter defined *)" : zoneOut.OutputAnalogSetpointParameter.VariableNameFullyQualified)};
		ELSE
			{zoneOut.VirtualOutputFullyQualified.ToPlcOpenCompliantString()} := {(zoneOut.OutputAnalogSetpointParameter != null && zoneOut.OutputAnalogSetpointParameter.TwinCatDataType == ParameterTwinCatType.STRING ? "''" : "0")};
		END_IF
	";
                        return varOut;
                    }

                // Digital outputs are written directly by name and need no extra block.
                case BridelorCreatorZoneSignalMode.Digital:
                    {
                        return string.Empty;
                    }

                default:
                    break;
            }

            return "InvalidZoneOutputMode";
        }

        /// <summary>
        /// Gets variable name for a twincat system type with data conversion if needed.
        /// </summary>
        /// <param name="parameter">The Bridelor base zone.</param>
        /// <param name="sourceDataType">The source data type.</param>
        /// <param name="targetDataType">The target data type.</param>
        /// <returns>The converted PLC code as <see cref="string"/></returns>
        public static string GetVariableNameFullyQualifiedWithDataTypeConvert(BridelorCreatorParameter parameter, ParameterTwinCatType sourceDataType, ParameterTwinCatType targetDataType)
        {
            // Wraps the name in an ST conversion built from the enum names only when the types
            // differ: INT to REAL gives INT_TO_REAL(<name>); equal types return the name alone.
            if (sourceDataType != targetDataType)
            {
                return $"{sourceDataType}_TO_{targetDataType}({parameter.VariableNameFullyQualified.ToPlcOpenCompliantString()})";
            }

            // The ?? turns a null result of ToPlcOpenCompliantString into an empty string.
            return parameter.VariableNameFullyQualified.ToPlcOpenCompliantString() ?? "";
        }

        /// <summary>
        /// Gets variable name for a twincat system type with data conversion if needed.
        /// </summary>
        /// <param name="variableName">The variable name as fully qualified string.</param>
        /// <param name="sourceDataType">The source data type.</param>
        /// <param name="targetDataType">The target data type.</param>
        /// <returns>The converted PLC code as <see cref="string"/></returns>
        public static string GetVariableNameFullyQualifiedWithDataTypeConvert(string variableName, ParameterTwinCatType sourceDataType, ParameterTwinCatType targetDataType)
        {
            // String-name overload with the same rule.
            if (sourceDataType != targetDataType)
            {
                return $"{sourceDataType}_TO_{targetDataType}({variableName.ToPlcOpenCompliantString()})";
            }

            return variableName.ToPlcOpenCompliantString() ?? "";
        }

        /// <summary>
        /// Wraps a BOOL expression in BOOL_TO_&lt;type&gt; for the listed numeric and bit-string
        /// types, e.g. DINT gives BOOL_TO_DINT(x).
        /// </summary>
        public static string PlcConversionBoolToParameterType(string plcCode, BridelorCreatorParameter parameter)
        {

            switch (parameter.TwinCatDataType)
            {
                case ParameterTwinCatType.BYTE: return $"BOOL_TO_BYTE(" + plcCode + ")";
                case ParameterTwinCatType.INT: return $"BOOL_TO_INT(" + plcCode + ")";
                case ParameterTwinCatType.DINT: return $"BOOL_TO_DINT(" + plcCode + ")";
                case ParameterTwinCatType.REAL: return $"BOOL_TO_REAL(" + plcCode + ")";
                case ParameterTwinCatType.LREAL: return $"BOOL_TO_LREAL(" + plcCode + ")";
                case ParameterTwinCatType.SINT: return $"BOOL_TO_SINT(" + plcCode + ")";
                case ParameterTwinCatType.USINT: return $"BOOL_TO_USINT(" + plcCode + ")";
                case ParameterTwinCatType.UINT: return $"BOOL_TO_UINT(" + plcCode + ")";
                case ParameterTwinCatType.UDINT: return $"BOOL_TO_UDINT(" + plcCode + ")";
                case ParameterTwinCatType.LINT: return $"BOOL_TO_LINT(" + plcCode + ")";
                case ParameterTwinCatType.ULINT: return $"BOOL_TO_ULINT(" + plcCode + ")";
                case ParameterTwinCatType.WORD: return $"BOOL_TO_WORD(" + plcCode + ")";
                case ParameterTwinCatType.DWORD: return $"BOOL_TO_DWORD(" + plcCode + ")";
                // Any other type gets the code back unchanged, with null turned into an empty
                // string.
                default: return plcCode ?? "";
            }
        }

        public static string PlcConversionParameterTypeToCustomPlcType(string innerPlcCode, BridelorCreatorParameter parameter, string customPlcType)
        {
            return $"{parameter.TwinCatDataType}_TO_{customPlcType}({innerPlcCode})";
        }

        /// <summary>
        /// Generates the sequence CMZ global variables.
        /// </summary>
        internal static varList GenerateSequenceCMZ(BridelorCreatorGenerationSettings settings, BridelorCreatorSequence seq, Guid ObjectId)
        {
            // Declares each sequence CMZ variable that is not backed by a parameter input. Unlike
            // the fault lists below, no OPC UA tags are added, and the list uses the
            // QualifiedOnlyAndSymbolNone attribute set.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            foreach (var cmz in seq.CMZ)
            {
                if (cmz.ParameterInput == null) // parameter input cmz are handled directly in step code
                {
                    // The name is made PLC-compliant, the type is mapped from cmz.Type, and the
                    // HMI text becomes the comment.
                    var varCMZ = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(cmz.VariableName.ToPlcOpenCompliantString(), BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(cmz.Type), cmz.HmiText);
                    // Only input addresses occur here: DeclarationAsInput gives %I* unless address
                    // declarations are being removed.
                    if (cmz.DeclarationAsInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varCMZ.address = "%I*";
                    }
                    lstVarListPierVariable.Add(varCMZ);
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // List name GVL_<sequence>_CMZ.
            returnedVarList.name = "GVL_" + seq.NamePlcOpenCompliant + "_CMZ";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbolNone());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });
            GetVersionHeaderElement(returnedVarList);


            return returnedVarList;
        }

        /// <summary>
        /// Generates the global variables for global fatal faults.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="plant">
        /// The plant.
        /// </param>
        /// <param name="ObjectId">
        /// The object Id.
        /// </param>
        internal static varList GenerateGlobalFatalFaults(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorPlant plant,
            Guid ObjectId)
        {
            // Plant-level fatal fault variables, built like the CMZ list but from
            // plant.TcmzFatalFaults, with OPC UA tags and the QualifiedOnlyAndSymbol attribute
            // set.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            foreach (var cmz in plant.TcmzFatalFaults)
            {
                if (cmz.ParameterInput == null) // parameter input cmz are handled directly in step code
                {
                    var varCmz = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(cmz.VariableName.ToPlcOpenCompliantString(), BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(cmz.Type), cmz.HmiText);
                    if (cmz.DeclarationAsInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varCmz.address = "%I*";
                    }

                    lstVarListPierVariable.Add(varCmz);

                    if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                    {
                        AddAttributeSymbolConfig(lstVarListPierVariable);
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // Fixed name GVL_Global_FatalFaults.
            returnedVarList.name = "GVL_Global_FatalFaults";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates the global system fault variables for gate fortress.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="plant">
        /// The plant.
        /// </param>
        /// <param name="ObjectId">
        /// The object Id.
        /// </param>
        internal static varList GenerateGlobalGateFortressFaults(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorPlant plant,
            Guid ObjectId)
        {
            // Same construction for plant.TcmzGateFortressFaults, under
            // GVL_Global_GateFortressFaults.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            foreach (var cmz in plant.TcmzGateFortressFaults)
            {
                if (cmz.ParameterInput == null) // parameter input cmz are handled directly in step code
                {
                    var varCmz = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(cmz.VariableName.ToPlcOpenCompliantString(), BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(cmz.Type), cmz.HmiText);
                    if (cmz.DeclarationAsInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varCmz.address = "%I*";
                    }

                    lstVarListPierVariable.Add(varCmz);

                    if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                    {
                        AddAttributeSymbolConfig(lstVarListPierVariable);
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            returnedVarList.name = "GVL_Global_GateFortressFaults";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates the global warning fault variables.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="plant">
        /// The plant.
        /// </param>
        /// <param name="ObjectId">
        /// The object Id.
        /// </param>
        internal static varList GenerateGlobalWarningFaults(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorPlant plant,
            Guid ObjectId)
        {
            // Same construction for plant.TcmzWarningFaults, under GVL_Global_WarningFaults.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            foreach (var cmz in plant.TcmzWarningFaults)
            {
                if (cmz.ParameterInput == null) // parameter input cmz are handled directly in step code
                {
                    var varCmz = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(cmz.VariableName.ToPlcOpenCompliantString(), BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(cmz.Type), cmz.HmiText);
                    if (cmz.DeclarationAsInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varCmz.address = "%I*";
                    }

                    lstVarListPierVariable.Add(varCmz);

                    if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                    {
                        AddAttributeSymbolConfig(lstVarListPierVariable);
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            returnedVarList.name = "GVL_Global_WarningFaults";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates hardware zone fatal faults global variables.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="hwZone">
        /// The Bridelor hardware zone.
        /// </param>
        /// <param name="ObjectId">
        /// The object Id.
        /// </param>
        internal static varList GenerateHwZoneFatalFaults(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorHwZone hwZone,
            Guid ObjectId)
        {
            // The zone's fatal faults, built the same way and named GVL_<zone>_FatalFaults.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            foreach (var cmz in hwZone.TcmzFatalFaults)
            {
                if (cmz.ParameterInput == null) // parameter input cmz are handled directly in step code
                {
                    var varCmz = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(cmz.VariableName.ToPlcOpenCompliantString(), BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(cmz.Type), cmz.HmiText);
                    if (cmz.DeclarationAsInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varCmz.address = "%I*";
                    }

                    lstVarListPierVariable.Add(varCmz);

                    if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                    {
                        AddAttributeSymbolConfig(lstVarListPierVariable);
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            returnedVarList.name = "GVL_" + hwZone.NamePlcOpenCompliant + "_FatalFaults";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates hardware zone gate fortress fatal faults global variables.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="hwZone">
        /// The Bridelor hardware zone.
        /// </param>
        /// <param name="ObjectId">
        /// The object Id.
        /// </param>
        internal static varList GenerateHwZoneGateFortressFaults(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorHwZone hwZone,
            Guid ObjectId)
        {
            // The zone's gate fortress faults, named GVL_<zone>_GateFortressFaults.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            foreach (var cmz in hwZone.TcmzGateFortressFaults)
            {
                if (cmz.ParameterInput == null) // parameter input cmz are handled directly in step code
                {
                    var varCmz = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(cmz.VariableName.ToPlcOpenCompliantString(), BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(cmz.Type), cmz.HmiText);
                    if (cmz.DeclarationAsInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varCmz.address = "%I*";
                    }

                    lstVarListPierVariable.Add(varCmz);

                    if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                    {
                        AddAttributeSymbolConfig(lstVarListPierVariable);
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            returnedVarList.name = "GVL_" + hwZone.NamePlcOpenCompliant + "_GateFortressFaults";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates hardware zone warning faults global variables.
        /// </summary>
        /// <param name="settings">
        /// The PLC generation settings.
        /// </param>
        /// <param name="hwZone">
        /// The Bridelor hardware zone.
        /// </param>
        /// <param name="ObjectId">
        /// The object Id.
        /// </param>
        internal static varList GenerateHwZoneWarningFaults(
            BridelorCreatorGenerationSettings settings,
            BridelorCreatorHwZone hwZone,
            Guid ObjectId)
        {
            // The zone's warning faults, named GVL_<zone>_WarningFaults.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            foreach (var cmz in hwZone.TcmzWarningFaults)
            {
                if (cmz.ParameterInput == null) // parameter input cmz are handled directly in step code
                {
                    var varCmz = BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable(cmz.VariableName.ToPlcOpenCompliantString(), BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(cmz.Type), cmz.HmiText);
                    if (cmz.DeclarationAsInput && !settings.RemoveHardwareAdressDeclarations)
                    {
                        varCmz.address = "%I*";
                    }

                    lstVarListPierVariable.Add(varCmz);

                    if (Bridelor.Core.BridelorCreatorGenerationSettings.Current != null && BridelorCreatorGenerationSettings.Current.IsTargetTcOpcUa)
                    {
                        AddAttributeSymbolConfig(lstVarListPierVariable);
                    }
                }
            }

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            returnedVarList.name = "GVL_" + hwZone.NamePlcOpenCompliant + "_WarningFaults";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        /// <summary>
        /// Generates the global variables for studio manual test only generation.
        /// </summary>
        /// <returns>The generated var list.</returns>
        internal static varList GenerateTestGvl(Guid ObjectId)
        {
            // Minimal list for manual test generation: interface, request id and license flag
            // only, with no OPC UA tagging and no license key.
            var lstVarListPierVariable = new List<varListPlainVariable>();

            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("stGlobalIf", "stGlobalInterface", " Global interface"));
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("strRequestID", "STRING", " request id for verifying the license key"));
            lstVarListPierVariable.Add(BridelorPlcCodeGeneratorHelper.GetVarListPlainVariable("xLicenseValid", ItemChoiceType1.BOOL, " is license valid or not"));

            varList returnedVarList;
            returnedVarList = new varList();

            returnedVarList.variable = lstVarListPierVariable.ToArray();

            // Fixed name GVL_Test, with the usual attribute and object-id blocks and header.
            returnedVarList.name = "GVL_Test";

            returnedVarList.addData = new addDataData[2];
            returnedVarList.addData[0] = new Bridelor.Core.PlcOpen.addDataData();
            returnedVarList.addData[0].name = "http://www.3s-software.com/plcopenxml/attributes";
            returnedVarList.addData[0].handleUnknown = addDataDataHandleUnknown.implementation;
            returnedVarList.addData[0].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(BridelorPlcCodeGeneratorHelper.GetAttributesArrayQualifiedOnlyAndSymbol());
            returnedVarList.addData[1] = new addDataData();
            returnedVarList.addData[1].name = "http://www.3s-software.com/plcopenxml/objectid";
            returnedVarList.addData[1].handleUnknown = addDataDataHandleUnknown.discard;
            returnedVarList.addData[1].Any = BridelorPlcCodeGeneratorHelper.SerializeToXmlElement(new ObjectId { Text = ObjectId.ToString() });

            BridelorPlcCodeGeneratorCommon.GetVersionHeaderElement(returnedVarList);

            return returnedVarList;
        }

        #endregion Internal Methods
    }
}
