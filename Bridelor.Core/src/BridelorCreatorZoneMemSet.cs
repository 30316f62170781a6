/*
 * Holds the editable settings of a zone with an input side and an output side, shows them in a
 * property grid, and saves them as JSON. Each setter raises a change through the base class
 * Actualize method, and only when it receives a different value. Derived properties such as
 * VirtualInputFullyQualified, VariableName, VirtualOutputFullyQualified, InputExpressionInternal
 * and Expression store nothing themselves, so the setters of the values they read also raise their
 * names. Fully qualified PLC names are built from the ParentSequence, and the output name comes
 * from the linked ZoneMemParent zone when one is set. Runtime ItemVariable links are kept out of
 * JSON and can be dropped with the two DeactivateOnlineState methods, while AllOtherZonesMemSet
 * climbs to the plant to list the other zones of this type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Drawing.Design;
using Bridelor.Core.BridelorCreatorTypes.Zones;
using Newtonsoft.Json;

namespace Bridelor.Core
{
    /// <summary>
    /// With IsReference, Newtonsoft.Json writes each instance once with an id and writes later
    /// occurrences as references. A zone linked as another zone's ZoneMemParent therefore comes
    /// back as the same object after loading, not as a separate copy.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class BridelorCreatorZoneMemSet : BridelorCreatorZoneBase, INotifyPropertyChanged, IBridelorCreatorZoneIn, IBridelorCreatorZoneOut
    {

        /// <summary>
        /// Backing store for InputExpression; its property carries JsonIgnore, so the expression is
        /// not part of saved files.
        /// </summary>
        private string inputExpression;

        private string _virtualOutputInternal;

        /// <summary>
        /// No setup is done here, so every field starts at its type default (null, false or zero),
        /// except outputHmiReset, which its initializer sets to true.
        /// </summary>
        public BridelorCreatorZoneMemSet()
        {
        }

        private string virtualInput;
        /// <summary>
        /// Name and Description here are keys looked up in ZoneResource, not literal text;
        /// GroupName and Order place the property within the grid.
        /// </summary>
        [Display(Order = 30, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"VirtualInput_Name", Description = @"VirtualInput_Description")]
        public string VirtualInput
        {
            get { return this.virtualInput; }
            set
            {
                // Ordinal comparison, so a change only in letter case counts as a new value and
                // raises notifications, while assigning the identical string again raises nothing.
                if (!string.Equals(this.virtualInput, value, StringComparison.Ordinal))
                {
                    this.virtualInput = value;
                    // VirtualInputFullyQualified and VariableName are both computed from this
                    // value, so their names are raised along with VirtualInput itself; a new
                    // property derived from VirtualInput needs its name added here too.
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VirtualInputFullyQualified);
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VariableName);
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VirtualInput);
                }
            }
        }

        private string inputDescription;
        [Display(Order = 31, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputDescription_Name", Description = @"InputDescription_Description")]
        public string InputDescription
        {
            get { return this.inputDescription; }
            set
            {
                if (!string.Equals(this.inputDescription, value, StringComparison.Ordinal))
                {
                    this.inputDescription = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputDescription);
                }
            }
        }

        private bool virtualInputInverted;
        [Display(Order = 32, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"VirtualInputInverted_Name", Description = @"VirtualInputInverted_Description")]
        public bool VirtualInputInverted
        {
            get { return this.virtualInputInverted; }
            set
            {
                if (this.virtualInputInverted != value)
                {
                    this.virtualInputInverted = value;
                    // InvertedImageVisibility is raised as well, so anything bound to that name is
                    // refreshed whenever the inversion flag flips.
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InvertedImageVisibility);
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VirtualInputInverted);
                }
            }
        }

        private int virtualInputDelay;
        [Display(Order = 33, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"VirtualInputDelay_Name", Description = @"VirtualInputDelay_Description")]
        public int VirtualInputDelay
        {
            get { return this.virtualInputDelay; }
            set
            {
                if (this.virtualInputDelay != value)
                {
                    this.virtualInputDelay = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VirtualInputDelay);
                }
            }
        }

        private BridelorCreatorParameter inputDelayParameter;
        [Display(Order = 33, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputDelayParameter_Name", Description = @"InputDelayParameter_Description")]
        public BridelorCreatorParameter InputDelayParameter
        {
            get { return this.inputDelayParameter; }
            set
            {
                // object.Equals returns true for the same reference or two nulls, and otherwise
                // defers to the parameter's own Equals; an equal but distinct parameter object is
                // therefore not stored and raises nothing.
                if (!object.Equals(this.inputDelayParameter, value))
                {
                    this.inputDelayParameter = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputDelayParameter);
                }
            }
        }

        private bool declarationAsHardwareInput;
        [Display(Order = 34, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"DeclarationAsHardwareInput_Name", Description = @"DeclarationAsHardwareInput_Description")]
        public bool DeclarationAsHardwareInput
        {
            get { return this.declarationAsHardwareInput; }
            set
            {
                if (this.declarationAsHardwareInput != value)
                {
                    this.declarationAsHardwareInput = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.DeclarationAsHardwareInput);
                }
            }
        }

        private bool ghostMode;
        [Display(Order = 35, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"GhostMode_Name", Description = @"GhostMode_Description")]
        public bool GhostMode
        {
            get { return this.ghostMode; }
            set
            {
                if (this.ghostMode != value)
                {
                    this.ghostMode = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.GhostMode);
                }
            }
        }

        private int ghostModeDelay;
        [Display(Order = 36, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"GhostModeDelay_Name", Description = @"GhostModeDelay_Description")]
        public int GhostModeDelay
        {
            get { return this.ghostModeDelay; }
            set
            {
                if (this.ghostModeDelay != value)
                {
                    this.ghostModeDelay = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.GhostModeDelay);
                }
            }
        }

        private BridelorCreatorZoneSignalModeIn inputMode;
        [Display(Order = 37, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputMode_Name", Description = @"InputMode_Description")]
        public BridelorCreatorZoneSignalModeIn InputMode
        {
            get { return this.inputMode; }
            set
            {
                if (this.inputMode != value)
                {
                    this.inputMode = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputMode);
                }
            }
        }

        private double inputAnalogSetpoint;
        [Display(Order = 38, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputAnalogSetpoint_Name", Description = @"InputAnalogSetpoint_Description")]
        public double InputAnalogSetpoint
        {
            get { return this.inputAnalogSetpoint; }
            set
            {
                // A NaN never compares equal to itself under !=, so assigning NaN raises
                // InputAnalogSetpoint on every call, even when NaN is already stored.
                if (this.inputAnalogSetpoint != value)
                {
                    this.inputAnalogSetpoint = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputAnalogSetpoint);
                }
            }
        }

        private BridelorCreatorParameter inputParameter;
        [Display(Order = 39, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputParameter_Name", Description = @"InputParameter_Description")]
        public BridelorCreatorParameter InputParameter
        {
            get { return this.inputParameter; }
            set
            {
                if (!object.Equals(this.inputParameter, value))
                {
                    this.inputParameter = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputParameter);
                }
            }
        }

        private BridelorCreatorParameter inputAnalogSetpointParameter;
        [Display(Order = 40, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputAnalogSetpointParameter_Name", Description = @"InputAnalogSetpointParameter_Description")]
        public BridelorCreatorParameter InputAnalogSetpointParameter
        {
            get { return this.inputAnalogSetpointParameter; }
            set
            {
                if (!object.Equals(this.inputAnalogSetpointParameter, value))
                {
                    this.inputAnalogSetpointParameter = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputAnalogSetpointParameter);
                }
            }
        }

        private BridelorParameterList inputParameterList;
        [Display(Order = 41, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputParameterList_Name", Description = @"InputParameterList_Description")]
        public BridelorParameterList InputParameterList
        {
            get { return this.inputParameterList; }
            set
            {
                if (!object.Equals(this.inputParameterList, value))
                {
                    this.inputParameterList = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputParameterList);
                }
            }
        }

        private bool showInputParameterList;
        /// <summary>
        /// Browsable(false) keeps this flag off the property grid despite its Display metadata; it
        /// is still public and, lacking JsonIgnore, is still written to JSON.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [Display(Order = 41, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"ShowInputParameterList_Name", Description = @"ShowInputParameterList_Description")]
        public bool ShowInputParameterList
        {
            get { return this.showInputParameterList; }
            set
            {
                if (this.showInputParameterList != value)
                {
                    this.showInputParameterList = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.ShowInputParameterList);
                }
            }
        }

        private BridelorCreatorZoneAnalogFunction inputAnalogFunction;
        [Display(Order = 42, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"InputAnalogFunction_Name", Description = @"InputAnalogFunction_Description")]
        public BridelorCreatorZoneAnalogFunction InputAnalogFunction
        {
            get { return this.inputAnalogFunction; }
            set
            {
                if (this.inputAnalogFunction != value)
                {
                    this.inputAnalogFunction = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputAnalogFunction);
                }
            }
        }

        private BridelorCreatorParameter windowPositiveParameter;
        [Display(Order = 43, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"WindowPositiveParameter_Name", Description = @"WindowPositiveParameter_Description")]
        public BridelorCreatorParameter WindowPositiveParameter
        {
            get { return this.windowPositiveParameter; }
            set
            {
                if (!object.Equals(this.windowPositiveParameter, value))
                {
                    this.windowPositiveParameter = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.WindowPositiveParameter);
                }
            }
        }

        private BridelorCreatorParameter windowNegativeParameter;
        [Display(Order = 44, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneInput", Name = @"WindowNegativeParameter_Name", Description = @"WindowNegativeParameter_Description")]
        public BridelorCreatorParameter WindowNegativeParameter
        {
            get { return this.windowNegativeParameter; }
            set
            {
                if (!object.Equals(this.windowNegativeParameter, value))
                {
                    this.windowNegativeParameter = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.WindowNegativeParameter);
                }
            }
        }

        /// <summary>
        /// JsonIgnore leaves the expression out of saved files and Browsable(false) keeps it off
        /// the grid, so it only lives while the object is in memory.
        /// </summary>
        [Browsable(false), JsonIgnore]
        public string InputExpression
        {
            // The getter is internal, so code outside this assembly can write the expression but
            // not read it through this property; InputExpressionInternal and Expression offer
            // public read access.
            internal get
            {
                return this.inputExpression;
            }
            set
            {
                if (!string.Equals(this.inputExpression, value, StringComparison.Ordinal))
                {
                    this.inputExpression = value;
                    // Three names are raised because InputExpressionInternal and Expression both
                    // return this same field.
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputExpressionInternal);
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.Expression);
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputExpression);
                }
            }
        }

        /// <summary>
        /// Read-only public mirror of InputExpression for callers and bindings that cannot reach
        /// the internal getter; it is refreshed only through the InputExpression setter.
        /// </summary>
        [Browsable(false), JsonIgnore]
        public string InputExpressionInternal
        {
            get
            {
                return this.InputExpression;
            }
        }

        [Browsable(false), JsonIgnore]
        public string VirtualInputFullyQualified
        {
            get
            {
                // Without a parent sequence the bare VirtualInput is returned. With a sequence
                // whose NamePlcOpenCompliant is Line1 and a VirtualInput of Start, the result is
                // GVL_Line1_IOs.Start. A null VirtualInput under a sequence gives GVL_Line1_IOs.
                // because string concatenation treats null as empty.
                return this.ParentSequence == null ? this.VirtualInput : "GVL_" + this.ParentSequence.NamePlcOpenCompliant + "_IOs." + this.VirtualInput;
            }
        }

        /// <summary>
        /// Backing field for VirtualOutput, which is also read by any zone that names this one as
        /// its ZoneMemParent.
        /// </summary>
        private string virtualOutput;
        /// <summary>
        /// Unlike the input group, these Display attributes hold literal English text rather than
        /// resource keys, and use the group name Zone Output.
        /// </summary>
        [Display(Order = 40, Name = @"Output", GroupName = @"Zone Output", Description = @"The name of the output variable of the program block at the PLC code.")]
        public string VirtualOutput
        {
            get { return this.virtualOutput; }
            set
            {
                if (!string.Equals(this.virtualOutput, value, StringComparison.Ordinal))
                {
                    this.virtualOutput = value;
                    // VirtualOutputFullyQualified is built from this value when no ZoneMemParent
                    // is linked, so its name is raised before VirtualOutput.
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VirtualOutputFullyQualified);
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VirtualOutput);
                }
            }
        }

        private string outputDescription;
        [Display(Order = 41, Name = @"Output Description", GroupName = @"Zone Output", Description = @"The description of the output variable which will be used as comment at the PLC code for e.g. PLC-Code-IntelliSense.")]
        public string OutputDescription
        {
            get { return this.outputDescription; }
            set
            {
                if (!string.Equals(this.outputDescription, value, StringComparison.Ordinal))
                {
                    this.outputDescription = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputDescription);
                }
            }
        }

        private string outputGroup;
        [Display(Order = 42, Name = @"Output Group", GroupName = @"Zone Output", Description = @"With the group of the zone you can attach more output zones together. All zones in the same group has only one common output.")]
        public string OutputGroup
        {
            get { return this.outputGroup; }
            set
            {
                if (!string.Equals(this.outputGroup, value, StringComparison.Ordinal))
                {
                    this.outputGroup = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputGroup);
                }
            }
        }

        private bool declarationAsHardwareOutput;
        [Display(Order = 43, Name = @"Declaration As Hardware Output", GroupName = @"Zone Output", Description = @"If True then the variable will be declared as Hardware Output (AT %Q*).")]
        public bool DeclarationAsHardwareOutput
        {
            get { return this.declarationAsHardwareOutput; }
            set
            {
                if (this.declarationAsHardwareOutput != value)
                {
                    this.declarationAsHardwareOutput = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.DeclarationAsHardwareOutput);
                }
            }
        }

        private BridelorCreatorZoneSignalMode outputMode;
        [Display(Order = 44, Name = @"Output Mode", GroupName = @"Zone Output", Description = @"The mode of the output wether the signal is a digital or an analog signal.")]
        public BridelorCreatorZoneSignalMode OutputMode
        {
            get { return this.outputMode; }
            set
            {
                if (this.outputMode != value)
                {
                    this.outputMode = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputMode);
                }
            }
        }

        private double outputAnalogValue;
        [Display(Order = 45, Name = @"Output Analog Value", GroupName = @"Zone Output", Description = @"The value of the analog output to set.")]
        public double OutputAnalogValue
        {
            get { return this.outputAnalogValue; }
            set
            {
                // As with InputAnalogSetpoint, assigning NaN always counts as a change and raises
                // OutputAnalogValue each time.
                if (this.outputAnalogValue != value)
                {
                    this.outputAnalogValue = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputAnalogValue);
                }
            }
        }

        private BridelorCreatorParameter outputAnalogSetpointParameter;
        [Display(Order = 46, Name = @"Output Analog Setpoint Parameter", GroupName = @"Zone Output", Description = @"The setpoint value of the analog output from a Parameter.")]
        public BridelorCreatorParameter OutputAnalogSetpointParameter
        {
            get { return this.outputAnalogSetpointParameter; }
            set
            {
                if (!object.Equals(this.outputAnalogSetpointParameter, value))
                {
                    this.outputAnalogSetpointParameter = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputAnalogSetpointParameter);
                }
            }
        }

        private BridelorParameterList outputParameterList;
        [Display(Order = 47, Name = @"Output Parameter List", GroupName = @"Zone Output", Description = @"The parameter list of step based output values.")]
        public BridelorParameterList OutputParameterList
        {
            get { return this.outputParameterList; }
            set
            {
                if (!object.Equals(this.outputParameterList, value))
                {
                    this.outputParameterList = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputParameterList);
                }
            }
        }

        private bool showOutputParameterList;
        [System.ComponentModel.Browsable(false)]
        [Display(Order = 47, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneOutput", Name = @"ShowOutputParameterList_Name", Description = @"ShowOutputParameterList_Description")]
        public bool ShowOutputParameterList
        {
            get { return this.showOutputParameterList; }
            set
            {
                if (this.showOutputParameterList != value)
                {
                    this.showOutputParameterList = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.ShowOutputParameterList);
                }
            }
        }

        /// <summary>
        /// Starts true, so a new zone has its output reset by default; when loading JSON,
        /// Newtonsoft.Json replaces this value only if the property is present in the file.
        /// </summary>
        private bool outputHmiReset = true;
        [Display(Order = 48, Name = @"Output HMI Reset", GroupName = @"Zone Output", Description = @"Indicates whether the output will be reset when the HMI Reset pushbutton is pressed.")]
        public bool OutputHmiReset
        {
            get { return this.outputHmiReset; }
            set
            {
                if (this.outputHmiReset != value)
                {
                    this.outputHmiReset = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputHmiReset);
                }
            }
        }

        private BridelorCreatorParameter outputDistribution;
        /// <summary>
        /// From here on the output group returns to resource keys for Name and Description, under
        /// the ZoneOutput group key.
        /// </summary>
        [Display(Order = 49, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneOutput", Name = @"OutputDistribution_Name", Description = @"OutputDistribution_Description")]
        public BridelorCreatorParameter OutputDistribution
        {
            get { return this.outputDistribution; }
            set
            {
                if (!object.Equals(this.outputDistribution, value))
                {
                    this.outputDistribution = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputDistribution);
                }
            }
        }

        private bool outputDistributionStored;
        [Display(Order = 50, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneOutput", Name = @"OutputDistributionStored_Name", Description = @"OutputDistributionStored_Description")]
        public bool OutputDistributionStored
        {
            get { return this.outputDistributionStored; }
            set
            {
                if (this.outputDistributionStored != value)
                {
                    this.outputDistributionStored = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputDistributionStored);
                }
            }
        }

        [Browsable(false), JsonIgnore]
        public string VirtualOutputFullyQualified
        {
            get
            {
                // When a ZoneMemParent is linked, this zone reports the parent's output name with
                // the parent's sequence prefix, ignoring its own VirtualOutput and ParentSequence,
                // so all zones sharing a parent resolve to one common variable.
                if (this.ZoneMemParent != null)
                {
                    // Example: a parent with VirtualOutput Lamp in a sequence whose
                    // NamePlcOpenCompliant is Line2 yields GVL_Line2_IOs.Lamp for this zone,
                    // whatever this zone's own output name or sequence are; a parent without a
                    // sequence yields just Lamp.
                    return this.ZoneMemParent.ParentSequence == null ? this.ZoneMemParent.VirtualOutput : "GVL_" + this.ZoneMemParent.ParentSequence.NamePlcOpenCompliant + "_IOs." + this.ZoneMemParent.VirtualOutput;
                }
                // No parent link: the same prefix rule as VirtualInputFullyQualified, applied to
                // this zone's own VirtualOutput.
                return this.ParentSequence == null ? this.VirtualOutput : "GVL_" + this.ParentSequence.NamePlcOpenCompliant + "_IOs." + this.VirtualOutput;
            }
        }

        /// <summary>
        /// Reference to another zone of the same type; because the class is a JSON reference
        /// object, the link is saved as a reference and restored to the same instance.
        /// </summary>
        private BridelorCreatorZoneMemSet zoneMemParent;
        [Display(Order = 42, ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource), GroupName = "ZoneOutput", Name = @"ZoneMemParent_Name", Description = @"ZoneMemParent_Description")]
        public BridelorCreatorZoneMemSet ZoneMemParent
        {
            get { return this.zoneMemParent; }
            set
            {
                if (!object.Equals(this.zoneMemParent, value))
                {
                    this.zoneMemParent = value;
                    // Changing the link changes which zone's name VirtualOutputFullyQualified
                    // returns, so that name is raised together with ZoneMemParent.
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.VirtualOutputFullyQualified);
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.ZoneMemParent);
                }
            }
        }

        /// <summary>
        /// Plain auto-property: assignments raise no change notification, and since it lacks
        /// JsonIgnore it is written to and read from JSON.
        /// </summary>
        [Browsable(false)]
        public BridelorCreatorZoneMemReset ZoneMemReset { get; set; }

        /// <summary>
        /// Runtime link only, not saved and not shown; its value lives in the inputVariable field
        /// declared further down.
        /// </summary>
        [Browsable(false), JsonIgnore]
        public ItemVariable InputVariable
        {
            get { return this.inputVariable; }
            set
            {
                if (!object.Equals(this.inputVariable, value))
                {
                    this.inputVariable = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.InputVariable);
                }
            }
        }

        [Browsable(false), JsonIgnore]
        public ItemVariable OutputVariable
        {
            get { return this.outputVariable; }
            set
            {
                if (!object.Equals(this.outputVariable, value))
                {
                    this.outputVariable = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.OutputVariable);
                }
            }
        }

        /// <summary>
        /// Clears the online link through the property setter, so a change is raised when a
        /// variable was attached; calling it again while already null raises nothing.
        /// </summary>
        public void DeactivateOnlineStateOutput()
        {
            this.OutputVariable = null;
        }

        /// <summary>
        /// Same as DeactivateOnlineStateOutput, for the input side.
        /// </summary>
        public void DeactivateOnlineStateInput()
        {
            this.InputVariable = null;
        }

        /// <summary>
        /// Same text as VirtualInputFullyQualified; the VirtualInput setter raises both names so
        /// bindings to either stay current.
        /// </summary>
        [Browsable(false), JsonIgnore]
        public string VariableName
        {
            get { return this.VirtualInputFullyQualified; }
        }

        [Browsable(false), JsonIgnore]
        public string Expression
        {
            get { return this.InputExpression; }
            set
            {
                // The comparison uses the Expression getter, which returns the inputExpression
                // field, so it matches the check inside InputExpression.
                if (!string.Equals(this.Expression, value, StringComparison.Ordinal))
                {
                    // Assigning through InputExpression raises InputExpressionInternal, Expression
                    // and InputExpression, and the next line raises Expression once more.
                    this.InputExpression = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.Expression);
                }
            }
        }

        [Browsable(false), JsonIgnore]
        public IBridelorFolderItem Parent
        {
            // Exposes ParentSequence typed as the folder item interface.
            get
            {
                return this.ParentSequence;
            }
            set
            {
                // The comparison runs against ParentSequence as returned by the getter. Only a
                // BridelorCreatorSequence is applied. Null or any other folder item leaves
                // ParentSequence unchanged, yet the Parent change is still raised.
                if (!object.Equals(this.Parent, value))
                {
                    BridelorCreatorSequence bridelorCreatorSequence = value as BridelorCreatorSequence;
                    // The as cast gives null for any non-sequence value, so this test tells an
                    // explicit null apart from an item of another type.
                    if (bridelorCreatorSequence != null || value == null)
                    {
                        this.ParentSequence = bridelorCreatorSequence;
                    }
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.Parent);
                }
            }
        }

        /// <summary>
        /// Private setter: only this class can change the flag, and JsonIgnore keeps it out of
        /// saved files, so it always starts false after loading.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool ConfigInvalid { get; private set; }

        [JsonIgnore]
        [Browsable(false)]
        public ParameterTwinCatType Type
        {
            get
            {
                // Constant, so it does not vary with InputMode or OutputMode: this zone always
                // reports LREAL.
                return ParameterTwinCatType.LREAL;
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorZoneMemSet> AllOtherZonesMemSet
        {
            get
            {
                // A new collection is built on every read, so each result is a snapshot; zones
                // added or removed later do not appear in a collection already handed out.
                ObservableCollection<BridelorCreatorZoneMemSet> observableCollection = new ObservableCollection<BridelorCreatorZoneMemSet>();
                // A null ParentSequence, ParentHwZone or ParentPlant anywhere along the chain
                // returns an empty collection instead of throwing.
                if (this.ParentSequence != null && this.ParentSequence.ParentHwZone != null)
                {
                    if (this.ParentSequence.ParentHwZone.ParentPlant != null)
                    {
                        foreach (BridelorCreatorSequence sequence in this.ParentSequence.ParentHwZone.ParentPlant.AllSequences)
                        {
                            // OfType filters each sequence's mixed zone list down to this type;
                            // zones from this zone's own sequence are included as well.
                            foreach (BridelorCreatorZoneMemSet zone in sequence.Zones.OfType<BridelorCreatorZoneMemSet>())
                            {
                                // Casting both sides to object forces a reference comparison that
                                // ignores any == overload, so only this exact instance is skipped.
                                if ((object)zone != (object)this)
                                {
                                    observableCollection.Add(zone);
                                }
                            }
                        }
                    }
                }
                // Example: a plant with two sequences holding two and three zones of this type,
                // one of them this zone, returns the other four.
                return observableCollection;
            }
        }

        /// <summary>
        /// Backing field for InputVariable, declared after its property; like outputVariable below
        /// it is only set at runtime.
        /// </summary>
        private ItemVariable inputVariable;

        private ItemVariable outputVariable;

        /// <summary>
        /// This and the HMI variable fields that follow are runtime links kept out of JSON and the
        /// grid; each setter raises only its own name, and only for a value that object.Equals
        /// deems different.
        /// </summary>
        private ItemVariable hmiZoneAnalogVariable;
        [Browsable(false), JsonIgnore]
        public ItemVariable HmiZoneAnalogVariable
        {
            get { return this.hmiZoneAnalogVariable; }
            set
            {
                if (!object.Equals(this.hmiZoneAnalogVariable, value))
                {
                    this.hmiZoneAnalogVariable = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.HmiZoneAnalogVariable);
                }
            }
        }

        private ItemVariable hmiZoneSetpointParameterVariable;
        [Browsable(false), JsonIgnore]
        public ItemVariable HmiZoneSetpointParameterVariable
        {
            get { return this.hmiZoneSetpointParameterVariable; }
            set
            {
                if (!object.Equals(this.hmiZoneSetpointParameterVariable, value))
                {
                    this.hmiZoneSetpointParameterVariable = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.HmiZoneSetpointParameterVariable);
                }
            }
        }

        private ItemVariable hmiZoneInputParameterVariable;
        [Browsable(false), JsonIgnore]
        public ItemVariable HmiZoneInputParameterVariable
        {
            get { return this.hmiZoneInputParameterVariable; }
            set
            {
                if (!object.Equals(this.hmiZoneInputParameterVariable, value))
                {
                    this.hmiZoneInputParameterVariable = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.HmiZoneInputParameterVariable);
                }
            }
        }

        private ItemVariable hmiZoneWindowPosParameterVariable;
        [Browsable(false), JsonIgnore]
        public ItemVariable HmiZoneWindowPosParameterVariable
        {
            get { return this.hmiZoneWindowPosParameterVariable; }
            set
            {
                if (!object.Equals(this.hmiZoneWindowPosParameterVariable, value))
                {
                    this.hmiZoneWindowPosParameterVariable = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.HmiZoneWindowPosParameterVariable);
                }
            }
        }

        private ItemVariable hmiZoneWindowNegParameterVariable;
        [Browsable(false), JsonIgnore]
        public ItemVariable HmiZoneWindowNegParameterVariable
        {
            get { return this.hmiZoneWindowNegParameterVariable; }
            set
            {
                if (!object.Equals(this.hmiZoneWindowNegParameterVariable, value))
                {
                    this.hmiZoneWindowNegParameterVariable = value;
                    base.Actualize(BridelorCreatorZoneMemSet.PropertyNames.HmiZoneWindowNegParameterVariable);
                }
            }
        }
    }
}
